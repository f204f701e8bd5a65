using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApp8.Tests
{
    /// <summary>
    /// Uses the program as a person does: tables opened from Form2's buttons, menu items and buttons
    /// clicked, dialogs answered; and reads what the server stand-in holds. Each test closes the
    /// windows it leaves open.
    /// </summary>
    public class Lab : IDisposable
    {
        protected static readonly ApiSql sql = new ApiSql();

        static Lab()
        {
            Properties.Settings.Default["server"] = Environment.GetEnvironmentVariable("LAB_SERVER");
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                form.Close();
        }

        protected static Button button(Form2 main, int baze)
        {
            return new[] { main.button1, main.button2, main.button3 }[baze - 1];
        }

        /// <summary>
        /// Opens table baze from a new main window, through its button.
        /// </summary>
        protected static loadBase open(int baze)
        {
            Form2 main = new Form2();
            main.Show();
            button(main, baze).PerformClick();
            return (loadBase)main.OwnedForms.Single();
        }

        protected static object field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Clicks the menu item or button that the window holds under this name.
        /// </summary>
        protected static void click(Form form, string name)
        {
            object item = field(form, name);
            item.GetType().GetMethod("PerformClick").Invoke(item, null);
        }

        /// <summary>
        /// Calls one of the window's event handlers, as its control does.
        /// </summary>
        protected static void raise(Form form, string handler, params object[] arguments)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, arguments);
        }

        /// <summary>
        /// From a timer, that is inside whatever modal loop runs then, hands each open window to act
        /// until act takes one.
        /// </summary>
        protected static void answer(Func<Form, bool> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    if (act(form))
                    {
                        timer.Stop();
                        return;
                    }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box, and returns a way to read what it said.
        /// </summary>
        protected static Func<string> message()
        {
            string text = null;
            answer(form =>
            {
                if (form.GetType().Name != "MessageBoxForm")
                    return false;
                text = (string)field(form, "msgbox_text");
                form.Close();
                return true;
            });
            return () => text;
        }

        protected static void wait(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        protected static JObject[] rows(string table)
        {
            return JArray.Parse(sql.allBaza(table)).Cast<JObject>().ToArray();
        }

        protected static JObject row(string table, string f1)
        {
            return rows(table).Single(r => (string)r["f1"] == f1);
        }

        /// <summary>
        /// The grid row whose first shown column holds f1.
        /// </summary>
        protected static int index(loadBase table, string f1)
        {
            return table.dgv.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[1].Value, f1)).Index;
        }

        protected static void filter(loadBase table, string f1)
        {
            ((DataTable)table.dgv.DataSource).DefaultView.RowFilter = "f1 = '" + f1 + "'";
        }
    }
}
