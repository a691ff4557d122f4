using System.Collections.Generic;
using System.Collections;

namespace Jalmetix.Helpers.InfoItem
{
    /// <summary>
    /// Represents a dynamic ordered collection of IInfoItems
    /// </summary>
    public interface IInfoItemList : IEnumerable
    {
        /// <summary>
        /// Occurs when the selected item changes.
        /// </summary>
        event SelectedItemChangedHandler SelectedItemChanged;

        /// <summary>
        /// Add an item to the object.
        /// </summary>
        /// <param name="item">The item to add to the object.</param>
        void AddItem(IInfoItem item);

        /// <summary>
        /// Remove an item from the object.
        /// </summary>
        /// <param name="item">The item to remove from the object.</param>
        void RemoveItem(IInfoItem item);

        /// <summary>
        /// Empty the collection.
        /// </summary>
        void Clear();

        /// <summary>
        /// Gets or sets the currently selected item.
        /// </summary>
        IInfoItem SelectedItem { get; set; }

        /// <summary>
        /// Scrolls the view such that the item is in view.
        /// </summary>
        /// <param name="item">The item to ensure visible.</param>
        void EnsureVisible(IInfoItem item);
    }

    /// <summary>
    /// Event handler delegate for when an item is selected.
    /// </summary>
    /// <param name="sender">The item causing the event</param>
    public delegate void InfoItemSelectedEventHandler(IInfoItem sender);

    /// <summary>
    /// Event handler delegate for when the selected item changes.
    /// </summary>
    /// <param name="sender">The item list containing the changing items.</param>
    /// <param name="selectedItem">The selected item at the time of event.</param>
    public delegate void SelectedItemChangedHandler(IInfoItemList sender,
        IInfoItem selectedItem);
}
