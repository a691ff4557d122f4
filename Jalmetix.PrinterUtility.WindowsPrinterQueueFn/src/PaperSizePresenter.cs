/*
 * Runs the paper size editor for one printer. Construction loads the printer's forms into a new
 * view, subscribes to its events and shows it. Each handler turns a view event into a
 * PrinterControl.I form call and reports any exception in an error box. Sizes go to the printer as
 * integers 1000 times the view's float values and come back divided by 1000.
 */
using System;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    internal class PaperSizePresenter
    {
        private IPaperSizesView view;
        /// <summary>
        /// Cache of every form from the last GetFormInfo read, including hidden ones. Saves look
        /// names up here, so it must be reread after a form is added.
        /// </summary>
        private FormInfo[] paperSizes;
        private string printerName;

        public PaperSizePresenter(string _printerName,IWin32Window parent)
       {
           try
           {
               this.printerName = _printerName;
               view = Factory.I.New_PaperSizeView();

               // Fills the list before handlers are attached. An exception at any step up to Show
               // falls to the catch, and the window is not shown.
               RefreashPaperSizes();

               view.savePaperSizeEvent += new SavePaperSizeEventHandler(WhenPaperSizeSave);
               view.addPaperSizeEvent += new AddPaperSizeEventHandler(WhenAddPaperSize);
               view.deletePaperSizeEvent += new DeletePaperSizeEventHandler(WhenDeletePaperSize);
               view.paperSizeChangedEvent += new paperSizeChangedEventHandler(WhenNewPaperSizeChanged);

               // Add stays disabled until WhenNewPaperSizeChanged sees all three fields filled.
               view.AddPaperSizeEnabled = false;
                               
               view.Show(parent);
           }
           catch (Exception)
           {
               view.ShowMessageBox(Resources1.CANT_OPEN_PAPERSIZES, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
           }
       }

        private void WhenPaperSizeSave(string paperSizeName, float height, float width)
        {
            // Copies the cached form with the matching name, so its other fields are kept and only
            // its size changes.
            FormInfo paperSizeToSave = new FormInfo();
            foreach (FormInfo i in paperSizes)
            {
                if (i.name == paperSizeName)
                {
                    paperSizeToSave = i;
                    break;
                }
            }
            // Size takes width first, so width 8.5 and height 11 become 8500 by 11000. The int
            // cast drops anything beyond thousandths.
            paperSizeToSave.size = new System.Drawing.Size((int)(width * 1000), (int)(height * 1000));            
            try
            {
                PrinterControl.I.SetForm(printerName, paperSizeToSave);
            }
            catch (Exception)
            {
                view.ShowMessageBox(Resources1.CANT_CHANGE_PAPERSIZE, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);               
            }
        }

        private void WhenAddPaperSize(string name, float height, float width)
        {
            // Only an exact zero in either dimension is refused here.
            if ((height == 0) || (width == 0))
            {
                view.ShowMessageBox(Resources1.NOT_VALID_PAPER_SIZE, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            FormInfo form = new FormInfo();
            form.name = name;
            form.size = new System.Drawing.Size((int)(width * 1000), (int)(height * 1000));
            
            try
            {
                PrinterControl.I.AddForm(printerName, form);
                // Appends the new entry without a full refresh, converting back from the stored
                // integers, so 8.5004 shows as 8.5.
                view.AddForm(form.name, form.size.Height / 1000f, form.size.Width / 1000f);
                view.ClearAddPaperSizes();
                // Rereads the cache so that a later save of this new form finds it by name.
                this.paperSizes = PrinterControl.I.GetFormInfo(printerName);
            }
            catch (Exception)
            {
                view.ShowMessageBox(Resources1.CANT_ADD_PAPERSIZE, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }            
        }

        private void WhenDeletePaperSize(string name)
        {            
            try
            {
                PrinterControl.I.DeleteForm(printerName, name);
                // A delete rebuilds both the whole list and the cache from the printer.
                RefreashPaperSizes();
            }
            catch (Exception)
            {
                view.ShowMessageBox(Resources1.CANT_DELETE_PAPERSIZE, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void RefreashPaperSizes()
        {
            view.Clear();
            paperSizes = PrinterControl.I.GetFormInfo(printerName);
            foreach (FormInfo fi in paperSizes)
            {
                // Only forms with CanBeModified are listed, though paperSizes keeps them all.
                if (fi.CanBeModified)
                    view.AddForm(fi.name, fi.size.Height / 1000f, fi.size.Width / 1000f);
            }
        }

        private void WhenNewPaperSizeChanged(string paperSizeName, string paperSizeWidth, string paperSizeHeight)
        {
            // Add is enabled only when the name, width and height text are all non-empty. Zero
            // sizes are caught later, in WhenAddPaperSize.
            if ((paperSizeName != "") && (paperSizeWidth != "") && (paperSizeHeight != ""))
                view.AddPaperSizeEnabled = true;
            else
                view.AddPaperSizeEnabled = false;
        }  
    }
}
