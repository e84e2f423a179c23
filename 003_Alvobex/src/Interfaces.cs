namespace Alvobex
{
    /// <summary>
    /// A form whose tooltips are set again when the program language changes.
    /// </summary>
    public interface IResetTooltipText
    {
        void ResetToolTipText();
    }

    /// <summary>
    /// A form whose combo box items are set again when the program language changes.
    /// </summary>
    public interface IResetComboBoxItems
    {
        void ResetComboBoxItems();
    }
}
