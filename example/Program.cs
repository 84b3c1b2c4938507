/*
 * Fills a details list from name and duration argument pairs and shows it in a form. On each
 * header click it sets a sorter and prints the rows.
 */
using System;
using System.Windows.Forms;

namespace Vision.Client.Example
{
    static class Program
    {
        // Example.exe name duration [name duration ...]: click a column header to sort by it.
        static void Main(string[] args)
        {
            ListView list = new ListView { View = View.Details, Dock = DockStyle.Fill };
            list.Columns.Add("Name", 100);
            list.Columns.Add("Duration", 100);
            // An unpaired last argument is ignored.
            for (int i = 0; i + 1 < args.Length; i += 2)
                list.Items.Add(new ListViewItem(new[] { args[i], args[i + 1] }));

            bool ascending = false;
            list.ColumnClick += (sender, e) =>
            {
                // One flag serves both columns and flips on every click, so the first click sorts
                // ascending.
                ascending = !ascending;
                // Any column other than 0 sorts by the durations in column 1.
                list.ListViewItemSorter = e.Column == 0 ? new ListViewTextSort(0, ascending) : new ListViewDurationSort(1, ascending);
                foreach (ListViewItem item in list.Items)
                    Console.WriteLine(item.Text + "\t" + item.SubItems[1].Text);
                Console.WriteLine();
            };

            Form form = new Form { Text = "Vision.Client example" };
            form.Controls.Add(list);
            Application.Run(form);
        }
    }
}
