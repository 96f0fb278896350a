/*
 * Shows a titled group box of radio buttons, each tied by index to a value of type T. AddItem
 * stacks buttons down the box and grows the box and control to fit. Clicks raise SelectionChanged,
 * and the selection methods map between a checked button and its stored value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Define.ProductPicker
{
    //--------------------------------------------------------------+++++--------------------------------
    // - A user control containing a group border and distinct radio buttons on it.
    //---------------------------------------------------------------------------------------------------
    public partial class RadioGroupBoxUC<T> : UserControl
    {
        // - Events --------------

        public void SetVisibilityFromItemCount()
        {
            Visible = (itemsCount > 0);
        }

        public event EventHandler SelectionChanged;

        public int itemsCount { get { return items.Count; } }

        /// <summary>
        /// items and rads are parallel lists: entry i of items is the value behind button i, so
        /// both must grow and shrink together.
        /// </summary>
        List<T> items = new List<T>();
        List<RadioButton> rads = new List<RadioButton>();
        Point startLoc = new Point(16, 19);

        public RadioGroupBoxUC(string title, int width)
        {
            InitializeComponent();
            groupBox.Text = title;
            groupBox.Size = new Size(width, groupBox.Height);
            // The control stays 5 px wider and 3 px taller than its group box.
            Size = new Size(width + 5, Height + 3);
        }


        public void AddItem(string name, T item)
        {
            bool first = items.Count < 1;
            items.Add(item);

            RadioButton newRad = new RadioButton();
            newRad.AutoSize = true;
            newRad.Click += new System.EventHandler(this.rad_Click);
            newRad.Parent = groupBox;
            newRad.Text = name;

            // The first button sits at startLoc. Each later one keeps the previous X and goes 6 px
            // below its bottom, so Y=19 and height 17 give Y=42.
            if (first)
            {
                newRad.Location = startLoc;
            }
            else
            {
                RadioButton rad = rads[rads.Count - 1];
                int newY = rad.Location.Y + rad.Height + 6;
                newRad.Location = new Point(rad.Location.X, newY);
            }

            rads.Add(newRad);


            // The box ends 8 px below the last button, so Y=42 and height 17 give a height of 67.
            groupBox.Size = new Size(groupBox.Width, rads[rads.Count - 1].Location.Y + rads[rads.Count - 1].Height + 8);
            Size = new Size(Width, groupBox.Height + 3);
        }

        /// <summary>
        /// This is wired to Click rather than CheckedChanged, so checking a button through
        /// SelectItem raises no event.
        /// </summary>
        void rad_Click(object sender, EventArgs e)
        {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ClearItems()
        {
            items.Clear();

            for (int i = 0; i < rads.Count; i++)
            {
                rads[i].Visible = false;
                rads[i].Dispose();
                rads[i] = null;
            }
            rads.Clear();
        }

        public void SelectItem(int index)
        {
            // An out-of-range index is ignored.
            if (index >= 0 && index < rads.Count)
            {
                rads[index].Checked = true;
            }
        }

        public void SelectItem(T type)
        {
            // Every equal entry is checked, and since buttons in one box uncheck each other, the
            // last match stays selected.
            for (int i=0; i<items.Count; i++)
            {
                if (items[i].Equals(type))
                {
                    rads[i].Checked = true;
                }
            }
        }


        public T GetSelectedItem()
        {
            for (int i = 0; i < rads.Count; i++)
            {
                if (rads[i].Checked)
                {
                    return items[i];
                }
            }

            // Nothing is checked. SelectionMade tells this case apart from a stored default value.
            return default(T);
        }

        public bool SelectionMade()
        {
            for (int i = 0; i < rads.Count; i++)
            {
                if (rads[i].Checked)
                {
                    return true;
                }
            }

            return false;

        }
    }
}
