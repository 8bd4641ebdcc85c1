/*
 * A combo box that lists named colors and draws each entry as its name with a 25-pixel swatch of
 * that color at the right. Setup fills a shared list once, by reflection over Color's public
 * static properties, and binds it as the data source. SelectColor and SelectedColor then set and
 * read the selection by name, so Setup must run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace BudgetInterface
{
	public class ColorCombobox:ComboBox
	{
		public ColorCombobox()
		{
			this.DrawItem += new DrawItemEventHandler(DrawCustomMenuItem);
			this.DrawMode = DrawMode.OwnerDrawFixed;
		}

		/// <summary>
		/// Static, so it is filled once and shared by every instance.
		/// </summary>
		static List<col> colrs = new List<col>();


		public void Setup()
		{
			// The guard keeps a second Setup call from adding every name again.
			if (colrs.Count == 0)
			{
				SetupColors();
			}
			this.DataSource = colrs;
			this.DisplayMember = "Name";
			this.ValueMember = "Name";
		}

		public void SelectColor(string ColorName)
		{
			try
			{
				foreach (col i in colrs)
				{
					// Names must match exactly, case included. With no match, the selection stays
					// as it was.
					if (i.Name == ColorName)
					{
						this.SelectedItem = i;
						return;
					}
				}
			}
			catch
			{ }
		}

		public string SelectedColor()
		{
			try
			{
				// A null or unbound selection throws here and falls through to the empty string.
				return ((col)SelectedItem).Name;
			}
			catch
			{ }
			return "";
		}


		private class col
		{
			public string name;
			public Color myColor;
			int index;

			public string Name
			{
				get { return name; }
				set { name = value; }
			}
		}

		private static void SetupColors()
		{
			Type t = typeof(Color);
			PropertyInfo[] pi = t.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly);
			foreach (PropertyInfo p in pi)
			{
				Color c = Color.FromName(p.Name);
				// Leaves out UI's expense and income colors and Transparent.
				if (c != UI.ExpenseColor && c != UI.IncomeColor && c != Color.Transparent)
				{
					col col = new col();
					col.Name = p.Name;

					colrs.Add(col);
				}
			}

		}

		protected void DrawCustomMenuItem(object sender, DrawItemEventArgs e)
        {
			e.DrawBackground();
            if (e.Index >= 0)
            {
                Graphics g = e.Graphics;
                e.DrawBackground();

                Color c = Color.FromName(((ColorCombobox.col)this.Items[e.Index]).Name);
                Brush b = new SolidBrush(c);
                Brush b2 = new SolidBrush(e.ForeColor);

                Rectangle rec = e.Bounds;
                // The swatch takes the last 25 pixels of the width. For example, a width of 120
                // gives x from 95 to 120.
                rec = new Rectangle(rec.Width - 25, rec.Top, 25, rec.Height);
                Rectangle rec2 = e.Bounds;
                rec2 = new Rectangle(rec2.Left, rec.Top, rec2.Width - 20, rec2.Height);
                e.Graphics.DrawString(((ColorCombobox.col)this.Items[e.Index]).Name, e.Font, b2,rec2 , StringFormat.GenericDefault);

                g.FillRectangle(b, rec);
                b.Dispose();
                b2.Dispose();
            }

            e.DrawFocusRectangle();
        }
    }
}
