/*
 * A fixed-size button tile that shows its title and description with a blank line between them. A
 * click passes the tile itself to every subscribed handler, together with the object kept in
 * Backing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility
{
	/// <summary>
	/// A tile with a utility function's title and description; clicking it selects the function.
	/// </summary>
	internal class FnSelector : Button, IFnSelector
	{
		private string title = string.Empty;
		private string description = string.Empty;
		private event FnSelectedEventHandler fnSelected;

		public FnSelector()
		{
			Size = new Size(260, 80);
			TextAlign = ContentAlignment.MiddleLeft;
			Click += delegate { if (fnSelected != null) fnSelected(this); };
		}

		public void SubscribeFnSelectedEvent(FnSelectedEventHandler handler)
		{
			fnSelected += handler;
		}

		public string Title
		{
			get { return title; }
			// Both setters rebuild Text from both fields, so they can be set in either order. For
			// example, title "Print" and description "Test" give "Print\n\n\nTest" only when the
			// description is empty, and otherwise "Print\n\nTest".
			set { title = value; Text = title + "\n\n" + description; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; Text = title + "\n\n" + description; }
		}

		public object Backing { get; set; }

		public Control Control
		{
			get { return this; }
		}
	}
}
