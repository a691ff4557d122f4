using System.Windows.Forms;
using System.Drawing;

namespace Jalmetix.Helpers.InfoItem
{
    /// <summary>
    /// Represents an informational style icon or who's purpose is to represent information.
    /// </summary>
    public interface IInfoItem
    {
        /// <summary>
        /// This event is raised when the item is clicked and will select the item.
        /// </summary>
        event InfoItemSelectedEventHandler InfoItemSelected;

        /// <summary>
        /// Gets the object's control view.
        /// </summary>
        Control View { get; }

        /// <summary>
        /// Gets or sets the item's title.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Gets or sets the item's message body.
        /// </summary>
        string Body { get; set; }

        /// <summary>
        /// Gets or sets the item's icon.
        /// </summary>
        /// <remarks>usually 20x20</remarks>
        Image Icon { get; set; }

        /// <summary>
        /// Gets or sets wether or not the item is selected.
        /// </summary>
        bool Selected { get; set; }

        /// <summary>
        /// Gets or sets the deselected color for the item's graphics including borders
        /// and pain.
        /// </summary>
        Color DeselectedColor { get; set; }
        
        /// <summary>
        /// Gets or sets the selected color for the item's graphics including borders
        /// and paint.
        /// </summary>
        Color SelectedColor { get; set; }
    }
}
