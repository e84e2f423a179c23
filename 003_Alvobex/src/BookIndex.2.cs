/*
 * Keeps a list of colored character ranges, each a start, a length and a color, and edits it as
 * ranges are added or erased. AddColoringSelection appends a range and drops some others relative
 * to it. RemoveColoringSelection cuts an erased span out of every stored range by deleting,
 * trimming or splitting that range. Both work in place on _coloringSelections, which stays null
 * until the first add.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Alvobex
{
    [Serializable]
    public class ColoringSelectionClass
    {
        /// <summary>
        /// Null until AddColoringSelection first runs; RemoveColoringSelection checks for null, so
        /// erasing before any add does nothing.
        /// </summary>
        public List<ColoringSelection> _coloringSelections;
        public void AddColoringSelection(ColoringSelection coloring)
        {

            if (_coloringSelections == null)
                _coloringSelections = new List<ColoringSelection>();
            _coloringSelections.Add(coloring);

            // Walks backward so RemoveAt does not shift entries that are still to be checked. The
            // == is a reference comparison, so only the entry just added is skipped.
            int i = _coloringSelections.Count - 1;
            while (i >= 0)
            {
                // For a new range at start 10 with length 20, an entry at start 12 with length 5
                // is removed, while one at start 8 is kept because its start is not greater.
                if (_coloringSelections[i] == coloring)
                {
                }
                else if (_coloringSelections[i].SelectionStart > coloring.SelectionStart && _coloringSelections[i].SelectionLenght < coloring.SelectionLenght)
                {
                    _coloringSelections.RemoveAt(i);
                }
                i--;
            }
        }

        public void RemoveColoringSelection(ColoringSelection removeSelection)
        {
            if (_coloringSelections != null)
            {
                // Walks backward so RemoveAt is index-safe. A split appends its second piece after
                // the current index, so that piece is never rechecked in this call.
                for (int i = _coloringSelections.Count - 1; i >= 0; i--)
                {
                    ColoringSelection selectedSelection = _coloringSelections[i];
                    // این حالت سطری را که باید پاک شود حذف میکند
                    //     |/////|         eraser
                    //       |++|           selection
                    if (removeSelection.SelectionStart <= selectedSelection.SelectionStart
                                && removeSelection.SelectionStart + removeSelection.SelectionLenght >= selectedSelection.SelectionStart + selectedSelection.SelectionLenght
                        )
                    {
                        _coloringSelections.RemoveAt(i);
                    }

                    // این حالت محدوده را به دو قسمت تبدیل کرده و قسمتی از آن را حذف میکند
                    //         |/////| eraser
                    //       |+++++++++++| selection => selection1 & selection2
                    else if (removeSelection.SelectionStart > selectedSelection.SelectionStart &&
                             removeSelection.SelectionStart + removeSelection.SelectionLenght < selectedSelection.SelectionStart + selectedSelection.SelectionLenght)
                    {

                        // Worked split: a selection at 10 with length 20 covers 10..30 and an
                        // eraser at 15 with length 5 covers 15..20. The selection is cut to 10..15
                        // with length 5, and a new piece covers 20..30 with start 20 and length
                        // 10+20-20 = 10.
                        int _oldLenght = selectedSelection.SelectionLenght; // برای ما در حالت دو تکه شدن مورد استفاده قرار خواهد  گرفت

                        selectedSelection.SelectionLenght = removeSelection.SelectionStart - selectedSelection.SelectionStart;
                        ColoringSelection cs = new ColoringSelection();
                        cs.SelectionColor = selectedSelection.SelectionColor;
                        cs.SelectionStart = removeSelection.SelectionStart + removeSelection.SelectionLenght;
                        cs.SelectionLenght = selectedSelection.SelectionStart + _oldLenght - cs.SelectionStart; // در اینجا از طول قبلی کنگ ذخیره شده در بالا استفاده کردیم

                        _coloringSelections.Add(cs);
                    }

                    // قسمت انتهایی یک ردیف حذف میشود
                    //          |////|eraser
                    //       |+++++++|  selection
                    else if (removeSelection.SelectionStart > selectedSelection.SelectionStart && removeSelection.SelectionStart < selectedSelection.SelectionStart + selectedSelection.SelectionLenght
                             && removeSelection.SelectionStart + removeSelection.SelectionLenght >= selectedSelection.SelectionStart + selectedSelection.SelectionLenght)
                    {

                        // Keeps the part before the eraser start. A selection covering 10..30 with
                        // an eraser starting at 25 gets length 20-(30-25) = 15, so it covers
                        // 10..25.
                        selectedSelection.SelectionLenght = selectedSelection.SelectionLenght - (selectedSelection.SelectionStart + selectedSelection.SelectionLenght - removeSelection.SelectionStart);
                    }

                    // قسمت ابتدایی حذف میشود
                    else if (removeSelection.SelectionStart <= selectedSelection.SelectionStart && removeSelection.SelectionStart + removeSelection.SelectionLenght > selectedSelection.SelectionStart
                        )
                    {
                        // Length is reduced before start moves, because both lines read the old
                        // start. An eraser covering 5..15 over a selection covering 10..30 gives
                        // length 20-5 = 15, then start 15, so the selection covers 15..30.
                        selectedSelection.SelectionLenght -= removeSelection.SelectionStart + removeSelection.SelectionLenght - selectedSelection.SelectionStart;
                        selectedSelection.SelectionStart = removeSelection.SelectionStart + removeSelection.SelectionLenght;
                    }
                }
            }
        }
    }


    [Serializable]
    public class ColoringSelection
    {
        /// <summary>
        /// Offset of the first colored character; the range ends at SelectionStart +
        /// SelectionLenght, exclusive.
        /// </summary>
        public int SelectionStart { get; set; }
        public int SelectionLenght { get; set; }
        public Color SelectionColor { get; set; }


    }
}
