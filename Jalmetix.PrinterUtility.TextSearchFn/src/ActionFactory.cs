using System;
using Jalmetix.PrinterUtility.TextSearchFn.Properties;
using Jalmetix.PrinterUtility.TextSearchFn.ActionClass;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TextSearchFn
{
    class ActionFactory : IActionFactory
    {
        /// <summary>
        /// The constructor is private, so this field is the only instance, and callers reach the
        /// factory through the IActionFactory interface.
        /// </summary>
        public static IActionFactory I = new ActionFactory();
        /// <summary>
        /// The order here is the order the names are offered to the user, and New_Action must have
        /// a matching branch for each entry here.
        /// </summary>
        public static string [] ActionList = {
					Resources.ActionType_TestLF,
                    Resources.ActionType_TestCut,
                    Resources.ActionType_Logo,
                    Resources.ActionType_LogoCut,
                    Resources.ActionType_CutLogo,
                    Resources.ActionType_Sound,
                    Resources.ActionType_CashDrawer1,
                    Resources.ActionType_CashDrawer2,
                    Resources.ActionType_Buzzer1,
                    Resources.ActionType_Buzzer2,
                    Resources.ActionType_BinaryFile
                };

        private ActionFactory()
        {
        }

        /// <summary>
        /// The emulation argument is not used, so every emulation gets the same list and the same
        /// array instance.
        /// </summary>
        string[] IActionFactory.GetActionList(PrinterEmulation emulation)
        {
            return ActionList;
        }

        IAction IActionFactory.New_Action(PrinterModel model, PrinterEmulation emulation, string actionName, Language codepage)
        {
            // A null name skips all the comparisons and falls through to Action_Null, so no
            // NullReferenceException is raised.
            if (actionName != null)
            {
                if (actionName.Equals(Resources.ActionType_TestLF))
                {
                    return new Action_TextLF(emulation, codepage);
                }
                if (actionName.Equals(Resources.ActionType_TestCut))
                {
                    return new Action_TextCut(emulation, codepage);
                }
                if (actionName.Equals(Resources.ActionType_Logo))
                {
                    // mPOP2 and TUP500 share the "2" logo class and TSP700II gets the "3" class;
                    // every other model gets the plain class. The LogoCut and CutLogo branches
                    // below follow the same pattern.
                    if (model == PrinterModel.mPOP2 || model == PrinterModel.TUP500) { return new Action_Logo2(emulation, codepage); }
					if (model == PrinterModel.TSP700II) { return new Action_Logo3(emulation, codepage); }
                    return new Action_Logo(emulation, codepage);					
                }
                if (actionName.Equals(Resources.ActionType_LogoCut))
                {
                    if (model == PrinterModel.mPOP2 || model == PrinterModel.TUP500) { return new Action_Logo2Cut(emulation, codepage); }
					if (model == PrinterModel.TSP700II) { return new Action_Logo3Cut(emulation, codepage); }
                    return new Action_LogoCut(emulation, codepage);					
                }
                if (actionName.Equals(Resources.ActionType_CutLogo))
                {
                    if (model == PrinterModel.mPOP2 || model == PrinterModel.TUP500) { return new Action_CutLogo2(emulation, codepage); }
					if (model == PrinterModel.TSP700II) { return new Action_CutLogo3(emulation, codepage); }
                    return new Action_CutLogo(emulation, codepage);					
                }
                if (actionName.Equals(Resources.ActionType_Sound))
                {
                    return new Action_Sound(emulation, codepage);
                }
                if (actionName.Equals(Resources.ActionType_CashDrawer1))
                {
                    // The number passed to the constructor tells the two drawer entries apart (1
                    // or 2); the buzzer entries below do the same with one class.
                    return new Action_CashDrawer(emulation, 1, codepage);
                }
                if (actionName.Equals(Resources.ActionType_CashDrawer2))
                {
                    return new Action_CashDrawer(emulation, 2, codepage);
                }
                if (actionName.Equals(Resources.ActionType_Buzzer1))
                {
                    return new Action_Buzzer(emulation, 1, codepage);
                }
                if (actionName.Equals(Resources.ActionType_Buzzer2))
                {
                    return new Action_Buzzer(emulation, 2, codepage);
                }
                if (actionName.Equals(Resources.ActionType_BinaryFile))
                {
                    // This action is built from the code page alone, so it does not change with
                    // the emulation.
                    return new Action_BinaryFile(codepage);
                }

            }
            // Reached for a null name and for any name that matches none of the resource strings
            // above.
            return new Action_Null();
        }

    }
}
