/*
 * Shows one of three server record sets, chosen by baze (1 "otbor", 2 "beta", 3 "gamma"), in a
 * filterable grid and lets the user refresh, delete, edit, import and export them. Every data call
 * goes through the ApiSql instance. Its string answers are parsed as JSON into a DataTable or into
 * Otborka objects before they are bound or exported. Imports walk a chosen folder tree of .fp3 XML
 * files, skip spectra the server already reports, and send one insert per new file. Exports copy
 * grid cells into an object array and write it into a template workbook downloaded from the
 * configured server, on a plain thread or through the BackgroundWorker that drives the progress
 * bar. baze and nameBase must be set before the form loads, because Load reads them to pick the
 * table, headers and colours.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace WindowsFormsApp8
{
    public partial class loadBase : Form
    {
        /// <summary>
        /// Runs the plot-merge export off the UI thread. The constructor wires its three events and
        /// turns on progress reporting, and the merge menu item starts it.
        /// </summary>
        private BackgroundWorker bw;
        /// <summary>
        /// A single WebClient is shared by both export paths to download the template workbook.
        /// </summary>
        WebClient wc = new WebClient();
        /// <summary>
        /// Every server request in this form goes through this one instance. Its methods return
        /// JSON text that the callers parse.
        /// </summary>
        ApiSql sql = new ApiSql();
        /// <summary>
        /// Exposes the grid as a plain DataGridView. The constructor assigns it right after
        /// InitializeComponent has created dgv.
        /// </summary>
        public DataGridView MyDataGridView { get; set; }
        /// <summary>
        /// Selects the data set. 1, 2 and 3 choose "otbor", "beta" and "gamma" in every branch of
        /// this form, and any other value loads nothing and leaves most menu actions without
        /// effect. It must be set before Show, because Load reads it.
        /// </summary>
        public int baze;
        /// <summary>
        /// Used only as the window title, set in Load.
        /// </summary>
        public string nameBase;
        public loadBase()
        {
            // Must run first, because dgv and the other controls exist only after this call.
            InitializeComponent();
            MyDataGridView = dgv;
            // The handlers are attached here, before any RunWorkerAsync call, so progress and
            // completion reach the UI from the first run.
            bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        /// <summary>
        /// Loads the table for baze, then hides the id column and applies headers and colours by
        /// column position. The server's JSON column order must therefore match these indexes, and
        /// a table with fewer columns makes the indexer throw out of Load.
        /// </summary>
        private void loadBase_Load(object sender, EventArgs e)
        {
            this.Text = nameBase;
            if (baze==1)
            {
                // The plots set has no duplicate search and no plot merge, so both menu items are
                // hidden for it.
                объединитьСУчасткамиToolStripMenuItem.Visible = false;
                найтиДубликатыToolStripMenuItem.Visible = false;
                // The table must be bound before any Columns[i] access, because the columns are
                // generated from the DataTable.
                bazaOpen();
                // Edits go through the form opened by double click and deletes go through the
                // context menu, which calls the server. The grid itself is therefore read-only and
                // ignores the Delete key.
                dgv.AllowUserToDeleteRows = false;
                dgv.ReadOnly = true;
                // Column 0 holds the record id. It is hidden here, but delete and the double-click
                // editor still read it.
                dgv.Columns[0].Visible = false;
                dgv.Columns[1].HeaderText = ("Код участка");
                dgv.Columns[2].HeaderText = ("Широта");
                dgv.Columns[3].HeaderText = ("Долгота");
                dgv.Columns[4].HeaderText = ("Радиус описания, +/-");
                dgv.Columns[5].HeaderText = ("Регион");
                dgv.Columns[6].HeaderText = ("Лесничество");
                dgv.Columns[7].HeaderText = ("Уч.Лесничество");
                dgv.Columns[8].HeaderText = ("Квартал");
                dgv.Columns[9].HeaderText = ("Выдел");
                dgv.Columns[10].HeaderText = ("ПЗ Cs-137, Ки / км2");
                dgv.Columns[11].HeaderText = ("ПЗ, +/-");
                dgv.Columns[12].HeaderText = ("Метод расчета ПЗ");
                dgv.Columns[13].HeaderText = ("МЭД, 0м");
                dgv.Columns[14].HeaderText = ("МЭД, 1м");
                dgv.Columns[15].HeaderText = ("Тип почвы");
                dgv.Columns[16].HeaderText = ("Тип леса");
                dgv.Columns[17].HeaderText = ("Преобладающая порода");
                dgv.Columns[18].HeaderText = ("Запас, м3 / га");
                dgv.Columns[19].HeaderText = ("ТЛУ");
                dgv.Columns[20].HeaderText = ("Бонитет");
                dgv.Columns[21].HeaderText = ("Состав");
                dgv.Columns[22].HeaderText = ("Возраст");
                dgv.Columns[23].HeaderText = ("Высота");
                dgv.Columns[24].HeaderText = ("Диаметр");
                dgv.Columns[25].HeaderText = ("Полнота");
                dgv.Columns[26].HeaderText = ("Подрост");
                dgv.Columns[27].HeaderText = ("Подлесок");
                dgv.Columns[28].HeaderText = ("Напочвенный покров");
                dgv.Columns[29].HeaderText = ("Дата описания");
                dgv.Columns[30].HeaderText = ("Организация");
                dgv.Columns[31].HeaderText = ("Ответственный");
            }
            else if(baze==2)
            {
                // Beta has the same id column handling as the plots set, with sample and
                // measurement headers instead.
                bazaOpen();
                dgv.AllowUserToDeleteRows = false;
                dgv.Columns[0].Visible = false;
                dgv.ReadOnly = true;
                // The three result columns of a nuclide share one colour: 14 to 16 are Cs-137, 17
                // to 19 are K-40 and 20 to 22 are Sr-90, matching the headers set below.
                dgv.Columns[14].DefaultCellStyle.BackColor = Color.Aqua;
                dgv.Columns[15].DefaultCellStyle.BackColor = Color.Aqua;
                dgv.Columns[16].DefaultCellStyle.BackColor = Color.Aqua;
                dgv.Columns[17].DefaultCellStyle.BackColor = Color.LightCoral;
                dgv.Columns[18].DefaultCellStyle.BackColor = Color.LightCoral;
                dgv.Columns[19].DefaultCellStyle.BackColor = Color.LightCoral;
                dgv.Columns[20].DefaultCellStyle.BackColor = Color.LightBlue;
                dgv.Columns[21].DefaultCellStyle.BackColor = Color.LightBlue;
                dgv.Columns[22].DefaultCellStyle.BackColor = Color.LightBlue;
                dgv.Columns[1].HeaderText = ("Имя файла спектра");
                dgv.Columns[2].HeaderText = ("Код пробы");
                dgv.Columns[3].HeaderText = ("Участок отбора");
                dgv.Columns[4].HeaderText = ("Описание пробы 1");
                dgv.Columns[5].HeaderText = ("Описание пробы 2");
                dgv.Columns[6].HeaderText = ("Описание пробы 3");
                dgv.Columns[7].HeaderText = ("Описание пробы ПРОЧЕЕ");
                dgv.Columns[8].HeaderText = ("Дата отбора");
                dgv.Columns[9].HeaderText = ("Геометрия");
                dgv.Columns[10].HeaderText = ("Масса, г");
                dgv.Columns[11].HeaderText = ("Время реал,с");
                dgv.Columns[12].HeaderText = ("Детектор");
                dgv.Columns[13].HeaderText = ("Оператор");
                dgv.Columns[14].HeaderText = ("CS-137, УА, Бк/кг");
                dgv.Columns[15].HeaderText = ("CS-137, %");
                dgv.Columns[16].HeaderText = ("CS-137, МДА");
                dgv.Columns[17].HeaderText = ("K-40, УА, Бк/кг");
                dgv.Columns[18].HeaderText = ("K-40, %");
                dgv.Columns[19].HeaderText = ("K-40, МДА");
                dgv.Columns[20].HeaderText = ("Sr-90, УА, Бк/кг");
                dgv.Columns[21].HeaderText = ("Sr-90, %");
                dgv.Columns[22].HeaderText = ("Sr-90, МДА");

            }
            else if (baze == 3)
            {
                // Gamma uses the beta layout for columns 1 to 19.
                bazaOpen();
                dgv.Columns[0].Visible = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.ReadOnly = true;
                // Here columns 20 to 22 hold Ra-226 and 23 to 25 hold Th-232, which get a fourth
                // colour.
                dgv.Columns[14].DefaultCellStyle.BackColor = Color.Aqua;
                dgv.Columns[15].DefaultCellStyle.BackColor = Color.Aqua;
                dgv.Columns[16].DefaultCellStyle.BackColor = Color.Aqua;
                dgv.Columns[17].DefaultCellStyle.BackColor = Color.LightCoral;
                dgv.Columns[18].DefaultCellStyle.BackColor = Color.LightCoral;
                dgv.Columns[19].DefaultCellStyle.BackColor = Color.LightCoral;
                dgv.Columns[20].DefaultCellStyle.BackColor = Color.LightBlue;
                dgv.Columns[21].DefaultCellStyle.BackColor = Color.LightBlue;
                dgv.Columns[22].DefaultCellStyle.BackColor = Color.LightBlue;
                dgv.Columns[23].DefaultCellStyle.BackColor = Color.LightGreen;
                dgv.Columns[24].DefaultCellStyle.BackColor = Color.LightGreen;
                dgv.Columns[25].DefaultCellStyle.BackColor = Color.LightGreen;
                dgv.Columns[1].HeaderText = ("Имя файла спектра");
                dgv.Columns[2].HeaderText = ("Код пробы");
                dgv.Columns[3].HeaderText = ("Участок отбора");
                dgv.Columns[4].HeaderText = ("Описание пробы 1");
                dgv.Columns[5].HeaderText = ("Описание пробы 2");
                dgv.Columns[6].HeaderText = ("Описание пробы 3");
                dgv.Columns[7].HeaderText = ("Описание пробы ПРОЧЕЕ");
                dgv.Columns[8].HeaderText = ("Дата отбора");
                dgv.Columns[9].HeaderText = ("Геометрия");
                dgv.Columns[10].HeaderText = ("Масса, г");
                dgv.Columns[11].HeaderText = ("Время реал,с");
                dgv.Columns[12].HeaderText = ("Детектор");
                dgv.Columns[13].HeaderText = ("Оператор");
                dgv.Columns[14].HeaderText = ("CS-137, УА, Бк/кг");
                dgv.Columns[15].HeaderText = ("CS-137, %");
                dgv.Columns[16].HeaderText = ("CS-137, МДА");
                dgv.Columns[17].HeaderText = ("K-40, УА, Бк/кг");
                dgv.Columns[18].HeaderText = ("K-40, %");
                dgv.Columns[19].HeaderText = ("K-40, МДА");
                dgv.Columns[20].HeaderText = ("Ra-226, УА, Бк/кг");
                dgv.Columns[21].HeaderText = ("Ra-226, %");
                dgv.Columns[22].HeaderText = ("Ra-226, МДА");
                dgv.Columns[23].HeaderText = ("Th-232, УА, Бк/кг");
                dgv.Columns[24].HeaderText = ("Th-232, %");
                dgv.Columns[25].HeaderText = ("Th-232, МДА");
            }

        }
        /// <summary>
        /// Fetches the whole table named for baze and rebinds the grid to a new DataTable,
        /// replacing any earlier source, including a duplicate listing. Load and both refresh items
        /// call it.
        /// </summary>
        public void bazaOpen()
        {
            // Stays empty when baze is not 1, 2 or 3.
            string obj = "";
            if (baze==1)
                obj = sql.allBaza("otbor");
            else if (baze == 2)
                obj = sql.allBaza("beta");
            else if (baze == 3)
                obj = sql.allBaza("gamma");

            // Json.NET builds the DataTable columns in the order their keys first appear in the
            // JSON. The index-based headers in Load rely on that order.
            DataTable dt = (DataTable)JsonConvert.DeserializeObject(obj, typeof(DataTable));
            dgv.DataSource = dt;
        }
        /// <summary>
        /// Re-enables the owner's button that matches baze: button1, button2 or button3. The owner
        /// must be a Form2, because with any other owner the as cast yields null and the member
        /// access throws.
        /// </summary>
        private void loadBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (baze==1)
            {
                (this.Owner as Form2).button1.Enabled = true;
            }
            else if (baze==2)
            {
                (this.Owner as Form2).button2.Enabled = true;
            }
            else if (baze == 3)
            {
                (this.Owner as Form2).button3.Enabled = true;
            }
        }
        /// <summary>
        /// A right click selects exactly the row under the pointer before the context menu opens,
        /// so Delete acts on that row alone.
        /// </summary>
        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            //Проверяем, что была нажата именно правая кнопка мыши
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // When the click is over a header or below the last row, HitTest gives RowIndex -1
                // and the Rows indexer throws. The empty catch then skips showing the menu.
                try
                {
                    //Выполняем проверку того, что координаты указателя мыши совпали с позицией строки
                    //(т.е. с любой ячейкой строки в таблице) и если это так,
                    //то присваиваем ей выделение, и вызываем контекстное меню.
                    DataGridView.HitTestInfo hit = dgv.HitTest(e.X, e.Y);
                    // Clearing first keeps earlier selected rows out of a later delete.
                    dgv.ClearSelection();
                    dgv.Rows[hit.RowIndex].Selected = true;
                    // The menu opens at the click point, in grid coordinates.
                    this.contextMenuStrip1.Show(this.dgv, new Point(e.X, e.Y));
                }
                catch { }
            }
        }

        /// <summary>
        /// Deletes each selected row on the server by the id in column 0, then removes it from the
        /// grid. The three branches differ only in the bd value they send.
        /// </summary>
        private void удалитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (baze==1)
            {
                // An exception stops the loop, with a message when the request failed. Rows already
                // sent are deleted on the server and gone from the grid, and the rest stay.
                try
                {
                    // FullRowSelect makes SelectedRows hold whole rows, so the loop also covers a
                    // multi-row selection made with the mouse or keyboard.
                    foreach (DataGridViewRow row in dgv.SelectedRows)
                    {
                        // The id comes from the hidden column 0. A null cell there throws, and the
                        // general catch ends the loop without a message.
                        string id = row.Cells[0].Value.ToString();
                        sql.deleteRows("bd=otbor&id=" + id);
                        // The grid row is removed only after deleteRows returns, so a row whose
                        // server call threw stays visible.
                        dgv.Rows.Remove(row);
                    }
                }
                catch (WebException ex) { MessageBox.Show("Ошибка: " + ex.Message); }
                catch { }
            }
            else if (baze == 2)
            {
                // Same loop as the plots branch, sending bd=beta.
                try
                {
                    foreach (DataGridViewRow row in dgv.SelectedRows)
                    {
                        string id = row.Cells[0].Value.ToString();
                        sql.deleteRows("bd=beta&id=" + id);
                        dgv.Rows.Remove(row);
                    }
                }
                catch (WebException ex) { MessageBox.Show("Ошибка: " + ex.Message); }
                catch { }
            }
            else if (baze == 3)
            {
                // Same loop again, sending bd=gamma.
                try
                {
                    foreach (DataGridViewRow row in dgv.SelectedRows)
                    {
                        string id = row.Cells[0].Value.ToString();
                        sql.deleteRows("bd=gamma&id=" + id);
                        dgv.Rows.Remove(row);
                    }
                }
                catch (WebException ex) { MessageBox.Show("Ошибка: " + ex.Message); }
                catch { }
            }
        }

        /// <summary>
        /// Static, so every loadBase window shares it. The editor forms receive the index of the
        /// last cell clicked in any of these windows, and a click on a column header stores -1.
        /// </summary>
        public static int indexRow;
        /// <summary>
        /// Only records the row index. Double click later hands it to the editor as IndexRow.
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            indexRow = e.RowIndex;
        }
        /// <summary>
        /// Returns the u attribute of the first element in Source with the given name. It returns
        /// null when no element has that name, and throws on .Value when the element has no u
        /// attribute.
        /// </summary>
        private string GetValueXelement(List<XElement> Source, string name)
        {
            var element = Source.Find(x => x.Name == name);
            if (element == null) return null;
            return element.Attribute("u").Value;
        }
        /// <summary>
        /// For baze 1 this opens an entry form. For 2 and 3 it imports .fp3 files from a chosen
        /// folder tree, sends one server insert per new spectrum, and reports how many files were
        /// skipped as already present.
        /// </summary>
        private void добавитьЗаписиToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (baze == 1)
            {
                lesRed les = new lesRed(this);
                // Only this path sets redak to 1. The double-click path creates the same form
                // without setting it.
                les.redak = 1;
                les.Show();
            }
            else if (baze == 2)
            {
                // Nuclides looked up in each file. Their value, error and detection-limit strings
                // fill f14 to f22 in this order.
                string[] arr = { "Cs-137", "K-40", "Sr-90" };
                // Each nuclide gets three strings that start empty and are overwritten in the
                // nuclide loop.
                string csValue = "", csError = "", csMda = "", kValue = "";
                string kError = "", kMda = "", srValue = "", srError = "", srMda = "";
                // Counts files skipped because the server already has their spectrum name. The
                // final message shows it.
                int count = 0;
                // Any exception inside this try ends the whole import with one message. Files
                // inserted before it stay on the server.
                try
                {
                    // The last chosen folder is kept in the user setting patchSave and offered as
                    // the starting folder.
                    folderBrowserDialog1.SelectedPath = Properties.Settings.Default["patchSave"].ToString();
                    var results = folderBrowserDialog1.ShowDialog();
                    // Cancelling leaves both the setting and the server unchanged.
                    if (results == DialogResult.Cancel)
                    {
                        return;
                    }
                    string patchFile = folderBrowserDialog1.SelectedPath;
                    // Saved before the scan, so the folder is remembered even when the import
                    // later fails.
                    Properties.Settings.Default["patchSave"] = patchFile;
                    Properties.Settings.Default.Save();
                    // Searches subfolders too, so every .fp3 file below the chosen folder is
                    // considered.
                    string[] Files = Directory.GetFiles(patchFile, "*.fp3", SearchOption.AllDirectories);
                    if (Files.Length == 0)
                    {
                        MessageBox.Show("Проверьте файлы");
                        return;
                    }
                    for (int ii = 0; ii < Files.Length; ii++)
                    {
                        // A file that is not well-formed XML throws here. The outer catch then
                        // ends the whole import with a message, and files already inserted stay
                        // in the table.
                        XDocument doc = XDocument.Load(Files[ii]);
                        // Header values come from the children of every b3 element and are looked
                        // up by element name through GetValueXelement.
                        List<XElement> xElements = doc.Descendants("b3").Elements().ToList();
                        // A missing m9 gives null, and the Split below then throws and ends the
                        // import.
                        string file = GetValueXelement(xElements, "m9");
                        // Only the last part of the path in m9 is kept as the spectrum name:
                        // "D:\x\s1.spe" gives "s1.spe". That name is both the duplicate key and
                        // f1.
                        string[] spectrum = file.Split('\\');
                        string numberCanister = GetValueXelement(xElements, "m10");
                        string plotCode = GetValueXelement(xElements, "m31");
                        string description1 = GetValueXelement(xElements, "m29");
                        string description2 = GetValueXelement(xElements, "m33");
                        string description3 = GetValueXelement(xElements, "m35");
                        string descriptionOther = GetValueXelement(xElements, "m37");
                        string dateSampling = GetValueXelement(xElements, "m16");
                        // Every "-" becomes ".", so "a-b-c" is sent as "a.b.c".
                        dateSampling = dateSampling.Replace("-", ".");
                        string type = GetValueXelement(xElements, "m12");
                        // The beta import keeps only files whose m12 value is exactly "Kuveta".
                        // The gamma branch keeps every other file, so a file can go to only one of
                        // the two sets.
                        if (type != "Kuveta")
                            continue;
                        string mass = GetValueXelement(xElements, "m13");
                        string timeReal = GetValueXelement(xElements, "m14");
                        // Only the part before the first dot is sent as f11: "1800.25" becomes
                        // "1800", and a value without a dot is sent whole.
                        string[] timeRealParts = timeReal.Split('.');
                        string equipment = GetValueXelement(xElements, "m17");
                        // A missing m15 gives null, and Trim then throws and ends the import
                        // through the outer catch.
                        string nameEmployes = GetValueXelement(xElements, "m15").Trim();
                        // Asks the server whether this spectrum name already exists. The answer is
                        // read as a JSON array whose first element carries a numeric result.
                        string objCheck = sql.checkRows("bd=beta&f1=" + WebUtility.UrlEncode(spectrum.Last()));
                        JArray answerCH = JArray.Parse(objCheck);
                        JToken resultCH = answerCH[0]["result"];
                        int resultOk = resultCH.ToObject<int>();
                        // Any result above zero, for example [{"result":1}], counts the file as a
                        // duplicate and skips its insert.
                        if (resultOk > 0)
                        {
                            count = count + 1;//надо счетчик +1 если есть спектр
                            continue;
                        }
                        else
                        {
                            // Walks the nuclides in arr order, so each one is looked up in the
                            // file separately.
                            for (int k = 0; k < arr.Length; k++)
                            {
                                // Matches b2 children whose trimmed u attribute equals the nuclide
                                // name. Any b2 child without a u attribute throws here.
                                var results1 = doc.Descendants("b2").Elements().Where(x => x.Attribute("u").Value.Trim() == arr[k]);
                                if (results1.Count() != 0)
                                {
                                    // The parent's children are read by position: 0 is the name, 1
                                    // the value, 2 the error and 3 the detection limit. A parent
                                    // with fewer than four children throws and ends the import.
                                    List<XElement> listInfo = results1.FirstOrDefault().Parent.Elements().ToList();
                                    string name = listInfo[0].Attribute("u").Value.Trim();
                                    string val = listInfo[1].Attribute("u").Value.Trim();
                                    string err = listInfo[2].Attribute("u").Value.Trim();
                                    string mda = listInfo[3].Attribute("u").Value.Trim();
                                    // A value that starts with "<", such as "<12", stores "<МДА"
                                    // in all three fields of that nuclide.
                                    if (val.IndexOf("<")==0)
                                    {
                                        if (name == "Cs-137")
                                        {
                                            csValue = "<МДА";
                                            csError = "<МДА";
                                            csMda = "<МДА";
                                        }
                                        else if (name=="K-40")
                                        {
                                            kValue = "<МДА";
                                            kError = "<МДА";
                                            kMda = "<МДА";
                                        }
                                        else if (name=="Sr-90")
                                        {
                                            srValue = "<МДА";
                                            srError = "<МДА";
                                            srMda = "<МДА";
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise the file's own value, error and limit strings
                                        // are kept as they are, only trimmed.
                                        if (name == "Cs-137")
                                        {
                                            csValue = val;
                                            csError = err;
                                            csMda = mda;
                                        }
                                        else if (name== "K-40")
                                        {
                                            kValue = val;
                                            kError = err;
                                            kMda = mda;
                                        }
                                        else if (name== "Sr-90")
                                        {
                                            srValue = val;
                                            srError = err;
                                            srMda = mda;
                                        }
                                    }
                                }
                                else
                                {
                                    // A nuclide missing from the file also gets "<МДА" in all
                                    // three fields, so every nuclide field of the insert has a
                                    // value.
                                    if (arr[k] == "Cs-137")
                                    {
                                        csValue = "<МДА";
                                        csError = "<МДА";
                                        csMda = "<МДА";
                                    }
                                    else if (arr[k] == "K-40")
                                    {
                                        kValue = "<МДА";
                                        kError = "<МДА";
                                        kMda = "<МДА";
                                    }
                                    else if (arr[k] == "Sr-90")
                                    {
                                        srValue = "<МДА";
                                        srError = "<МДА";
                                        srMda = "<МДА";
                                    }
                                }

                            }
                        }
                        // One insert per new file, with every value URL-encoded and sent as f1 to
                        // f22 under bd=beta. Duplicates never reach this call, because their
                        // branch ends with continue.
                        sql.insertRows("bd=beta&f1=" + WebUtility.UrlEncode(spectrum.Last()) + "&f2=" + WebUtility.UrlEncode(numberCanister) + "&f3=" + WebUtility.UrlEncode(plotCode) + "&f4=" + WebUtility.UrlEncode(description1) + "&f5=" + WebUtility.UrlEncode(description2) + "&f6=" + WebUtility.UrlEncode(description3) + "&f7=" + WebUtility.UrlEncode(descriptionOther) + "&f8=" + WebUtility.UrlEncode(dateSampling) + "&f9=" + WebUtility.UrlEncode(type) + "&f10=" + WebUtility.UrlEncode(mass) + "&f11=" + WebUtility.UrlEncode(timeRealParts[0]) + "&f12=" + WebUtility.UrlEncode(equipment) + "&f13=" + WebUtility.UrlEncode(nameEmployes) + "&f14=" + WebUtility.UrlEncode(csValue) + "&f15=" + WebUtility.UrlEncode(csError) + "&f16=" + WebUtility.UrlEncode(csMda) + "&f17=" + WebUtility.UrlEncode(kValue) + "&f18=" + WebUtility.UrlEncode(kError) + "&f19=" + WebUtility.UrlEncode(kMda) + "&f20=" + WebUtility.UrlEncode(srValue) + "&f21=" + WebUtility.UrlEncode(srError) + "&f22=" + WebUtility.UrlEncode(srMda));
                    }
                    // Shown only after every file has been handled. The number covers skipped
                    // duplicates, not inserted files.
                    MessageBox.Show("Обработка закончена! Обнаружено дубликатов:"+count.ToString());
                }
                catch (Exception ex) { MessageBox.Show("Обработка прервана: " + ex.Message); }
            }
            else if (baze == 3)
            {
                // The gamma import follows the beta steps with four nuclides, which fill f14 to
                // f25.
                string[] arr = { "Cs-137", "K-40", "Ra-226", "Th-232" };
                string csValue = "", csError = "", csMda = "", kValue = "";
                string kError = "", kMda = "", raValue = "", raError = "", raMda = "", thValue = "", thError = "", thMda = "";
                int count = 0;
                try
                {
                    folderBrowserDialog1.SelectedPath = Properties.Settings.Default["patchSave"].ToString();
                    var results = folderBrowserDialog1.ShowDialog();
                    if (results == DialogResult.Cancel)
                    {
                        return;
                    }
                    string patchFile = folderBrowserDialog1.SelectedPath;
                    Properties.Settings.Default["patchSave"] = patchFile;
                    Properties.Settings.Default.Save();
                    string[] Files = Directory.GetFiles(patchFile, "*.fp3", SearchOption.AllDirectories);
                    if (Files.Length == 0)
                    {
                        MessageBox.Show("Проверьте файлы");
                        return;
                    }
                    for (int ii = 0; ii < Files.Length; ii++)
                    {
                        XDocument doc = XDocument.Load(Files[ii]);
                        List<XElement> xElements = doc.Descendants("b3").Elements().ToList();
                        string file = GetValueXelement(xElements, "m9");
                        string[] spectrum = file.Split('\\');
                        string numberCanister = GetValueXelement(xElements, "m10");
                        string plotCode = GetValueXelement(xElements, "m31");
                        string description1 = GetValueXelement(xElements, "m29");
                        string description2 = GetValueXelement(xElements, "m33");
                        string description3 = GetValueXelement(xElements, "m35");
                        string descriptionOther = GetValueXelement(xElements, "m37");
                        string dateSampling = GetValueXelement(xElements, "m16");
                        dateSampling = dateSampling.Replace("-", ".");
                        string type = GetValueXelement(xElements, "m12");
                        // Files marked "Kuveta" belong to the beta import and are skipped here.
                        if (type == "Kuveta")
                            continue;
                        string mass = GetValueXelement(xElements, "m13");
                        string timeReal = GetValueXelement(xElements, "m14");
                        string[] timeRealParts = timeReal.Split('.');
                        string equipment = GetValueXelement(xElements, "m17");
                        string nameEmployes = GetValueXelement(xElements, "m15").Trim();
                        // The duplicate check is made against the gamma table only.
                        string objCheck = sql.checkRows("bd=gamma&f1=" + WebUtility.UrlEncode(spectrum.Last()));
                        JArray answerCH = JArray.Parse(objCheck);
                        JToken resultCH = answerCH[0]["result"];
                        int resultOk = resultCH.ToObject<int>();
                        if (resultOk > 0)
                        {
                            count = count + 1;//надо счетчик +1 если есть спектр
                            continue;
                        }
                        else
                        {
                            for (int k = 0; k < arr.Length; k++)
                            {
                                var results1 = doc.Descendants("b2").Elements().Where(x => x.Attribute("u").Value.Trim() == arr[k]);
                                if (results1.Count() != 0)
                                {
                                    List<XElement> listInfo = results1.FirstOrDefault().Parent.Elements().ToList();
                                    string name = listInfo[0].Attribute("u").Value.Trim();
                                    string val = listInfo[1].Attribute("u").Value.Trim();
                                    string err = listInfo[2].Attribute("u").Value.Trim();
                                    string mda = listInfo[3].Attribute("u").Value.Trim();
                                    // Unlike beta, a value starting with "<" keeps the file's own
                                    // detection limit in the third field and sets only the value
                                    // and the error to "<МДА".
                                    if (val.IndexOf("<") == 0)
                                    {
                                        if (name == "Cs-137")
                                        {
                                            csValue = "<МДА";
                                            csError = "<МДА";
                                            csMda = mda;
                                        }
                                        else if (name == "K-40")
                                        {
                                            kValue = "<МДА";
                                            kError = "<МДА";
                                            kMda = mda;
                                        }
                                        else if (name == "Ra-226")
                                        {
                                            raValue = "<МДА";
                                            raError = "<МДА";
                                            raMda = mda;
                                        }
                                        else if (name == "Th-232")
                                        {
                                            thValue = "<МДА";
                                            thError = "<МДА";
                                            thMda = mda;
                                        }
                                    }
                                    else
                                    {
                                        if (name == "Cs-137")
                                        {
                                            csValue = val;
                                            csError = err;
                                            csMda = mda;
                                        }
                                        else if (name == "K-40")
                                        {
                                            kValue = val;
                                            kError = err;
                                            kMda = mda;
                                        }
                                        else if (name == "Ra-226")
                                        {
                                            raValue = val;
                                            raError = err;
                                            raMda = mda;
                                        }
                                        else if (name == "Th-232")
                                        {
                                            thValue = val;
                                            thError = err;
                                            thMda = mda;
                                        }
                                    }
                                }
                                else
                                {
                                    // A nuclide missing from the file gets "<МДА" in all three
                                    // fields, as in beta.
                                    if (arr[k] == "Cs-137")
                                    {
                                        csValue = "<МДА";
                                        csError = "<МДА";
                                        csMda = "<МДА";
                                    }
                                    else if (arr[k] == "K-40")
                                    {
                                        kValue = "<МДА";
                                        kError = "<МДА";
                                        kMda = "<МДА";
                                    }
                                    else if (arr[k] == "Ra-226")
                                    {
                                        raValue = "<МДА";
                                        raError = "<МДА";
                                        raMda = "<МДА";
                                    }
                                    else if (arr[k] == "Th-232")
                                    {
                                        thValue = "<МДА";
                                        thError = "<МДА";
                                        thMda = "<МДА";
                                    }
                                }

                            }
                        }
                        // Same request shape as beta, sent under bd=gamma with f20 to f25 for
                        // Ra-226 and Th-232.
                        sql.insertRows("bd=gamma&f1=" + WebUtility.UrlEncode(spectrum.Last()) + "&f2=" + WebUtility.UrlEncode(numberCanister) + "&f3=" + WebUtility.UrlEncode(plotCode) + "&f4=" + WebUtility.UrlEncode(description1) + "&f5=" + WebUtility.UrlEncode(description2) + "&f6=" + WebUtility.UrlEncode(description3) + "&f7=" + WebUtility.UrlEncode(descriptionOther) + "&f8=" + WebUtility.UrlEncode(dateSampling) + "&f9=" + WebUtility.UrlEncode(type) + "&f10=" + WebUtility.UrlEncode(mass) + "&f11=" + WebUtility.UrlEncode(timeRealParts[0]) + "&f12=" + WebUtility.UrlEncode(equipment) + "&f13=" + WebUtility.UrlEncode(nameEmployes) + "&f14=" + WebUtility.UrlEncode(csValue) + "&f15=" + WebUtility.UrlEncode(csError) + "&f16=" + WebUtility.UrlEncode(csMda) + "&f17=" + WebUtility.UrlEncode(kValue) + "&f18=" + WebUtility.UrlEncode(kError) + "&f19=" + WebUtility.UrlEncode(kMda) + "&f20=" + WebUtility.UrlEncode(raValue) + "&f21=" + WebUtility.UrlEncode(raError) + "&f22=" + WebUtility.UrlEncode(raMda) + "&f23=" + WebUtility.UrlEncode(thValue) + "&f24=" + WebUtility.UrlEncode(thError) + "&f25=" + WebUtility.UrlEncode(thMda));
                    }
                    // As in beta, the count reports only spectra skipped as already present.
                    MessageBox.Show("Обработка закончена! Обнаружено дубликатов:" + count.ToString());
                }
                catch (Exception ex) { MessageBox.Show("Обработка прервана: " + ex.Message); }
            }
        }

        /// <summary>
        /// Starts the export on a new thread, so the click handler returns at once while Excel
        /// starts.
        /// </summary>
        private void выводВExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread newThread = new Thread(new ThreadStart(Excelka));
            newThread.Start();
        }

        /// <summary>
        /// Copies the grid into an object array, downloads the template named for baze from the
        /// server's updater/шаблоны/ folder, and writes the array into a new workbook from row 2
        /// down, leaving row 1 to the template.
        /// </summary>
        public void Excelka()
        {
            string fname="";
            // Sized by the grid's full row and column counts. Grid column c goes to array column
            // c-1, so column 0 (the id) is left out and the last array column stays null.
            object[,] arr = new object[dgv.RowCount, dgv.ColumnCount];
            // Convert.ToString turns null and DBNull cells into empty strings, so every filled
            // slot holds a string.
            for (int r = 0; r < dgv.Rows.Count; r++)
                for (int c = 1; c < dgv.ColumnCount; c++)
                    arr[r, c - 1] = Convert.ToString(dgv.Rows[r].Cells[c].Value);

            // The plots set uses an .xlsx template, and beta and gamma use .xls templates.
            if (baze == 1)
            {
                fname = "Участки.xlsx";
            }
            else if (baze == 2)
            {
                fname = "Бета.xls";
            }
            else if (baze == 3)
            {
                fname = "Гамма.xls";
            }
            try
            {
                // Saves the template under its own name in the process's current directory,
                // overwriting any earlier copy there.
                wc.DownloadFile(Properties.Settings.Default.server + "updater/шаблоны/" + fname, fname);
            
                Excel.Application excelApp = new Excel.Application();
                // Workbooks.Add with a path creates a new unsaved workbook based on that file, so
                // the writes below leave the template file unchanged.
                Excel.Workbook newBook = excelApp.Workbooks.Add(Application.StartupPath + "/" + fname);
                Excel.Worksheet newSheet = (Excel.Worksheet)newBook.Sheets[1];
                // Writes the whole array in one call. For 10 rows and 32 columns, GetUpperBound
                // gives 9 and 31, so A2 is resized to 10 by 32, which is A2:AF11.
                newSheet.Range["A2"].Resize[arr.GetUpperBound(0) + 1, arr.GetUpperBound(1) + 1].Value = arr;
                // UsedRange also takes in the template's header cells, so the thin borders cover
                // headers and data alike.
                Excel.Range excelRange = newSheet.UsedRange;
                excelRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                excelRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
                // Excel is left open and handed to the user. The workbook is neither saved nor
                // closed here.
                excelApp.Visible = true;
                excelApp.UserControl = true;
            }
            catch (Exception ex) { MessageBox.Show("Ошибка: " + ex.Message); }
        }

        /// <summary>
        /// Starts the merge export in the background. The bar gets a 0 to 100 range to match the
        /// percentages DoWork reports.
        /// </summary>
        private void объединитьСУчасткамиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            progressBar1.Maximum = 100;
            progressBar1.Step = 1;
            // BackgroundWorker allows one run at a time, so a click while it is still busy is ignored.
            if (bw.IsBusy)
                return;
            bw.RunWorkerAsync();
        }
        /// <summary>
        /// Target type for the JSON that objExcel returns for a plot code. Json.NET maps its keys
        /// onto field1 to field14 by name.
        /// </summary>
        public class Otborka
        {
            public string field1 { get; set; }
            public string field2 { get; set; }
            public string field3 { get; set; }
            public string field4 { get; set; }
            public string field5 { get; set; }
            public string field6 { get; set; }
            public string field7 { get; set; }
            public string field8 { get; set; }
            public string field9 { get; set; }
            public string field10 { get; set; }
            public string field11 { get; set; }
            public string field12 { get; set; }
            public string field13 { get; set; }
            public string field14 { get; set; }
        }
        public void objExcelka()
        {
        }

        /// <summary>
        /// Sets "Окончено" when DoWork finished, and shows the error when it threw.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork ends, so it can set label1 and show a message box
            // directly.
            if (e.Error != null)
            {
                label1.Text = "Ошибка";
                MessageBox.Show("Ошибка: " + e.Error.Message);
                return;
            }
            label1.Text = "Окончено";
        }

        /// <summary>
        /// Raised on the UI thread for each ReportProgress call in DoWork, with values from 0 to
        /// 100.
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //Просто устанавливаем значение в прогресс-бар равное значению прогресса в методе DoWork
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Looks up the plot for each grid row's column-3 code, copies the grid into an array, then
        /// builds a workbook where columns A to M hold the plot fields and the grid data starts at
        /// column N, both from row 2.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string fname = "";
            // Excel is started before the lookups, so it is already running while the rows are
            // processed.
            Excel.Application excelApp = new Excel.Application();
            // Same shape as in Excelka. The last array row stays null because the loop below stops
            // one row short of the grid's row count.
            object[,] arr = new object[dgv.RowCount, dgv.ColumnCount];
            // One slot per grid row except the last, matching the loop bound below.
            object[] arrd = new object[dgv.Rows.Count - 1];
            for (int r = 0; r < dgv.Rows.Count-1; r++)
            {
                // Column 3 holds the plot code. A null cell there throws and ends DoWork.
                string plotCode = dgv[3, r].Value.ToString();
                // One server request per row, so the wait grows with the number of rows.
                string objChek = sql.objExcel(plotCode);
                var plots = JsonConvert.DeserializeObject<List<Otborka>>(objChek);

                // Only the first plot returned for a code is used. An empty answer throws here,
                // which ends DoWork, and RunWorkerCompleted shows the error.
                arrd[r] = plots[0];

                // As in Excelka, grid column c goes to array column c-1, so the id column is left
                // out.
                for (int c = 1; c < dgv.ColumnCount; c++)
                {
                    arr[r, c - 1] = Convert.ToString(dgv.Rows[r].Cells[c].Value);
                }
             }

            // Progress is reported only after all lookups: 101 steps of 30 ms, about three
            // seconds, fill the bar before the workbook is built.
            for (int i = 0; i <= 100; i++)
            {
                //устанавливаем значения прогресса для того, чтобы ProgressBar отображал наши действия
                bw.ReportProgress(i);
                //как-то задерживаем процесс, чтоб был виден результат в мелких делах
                System.Threading.Thread.Sleep(30);
            }


            // The merge menu item is hidden for baze 1, so only the beta and gamma templates are
            // needed here.
            if (baze == 2)
            {
                fname = "BetaUchastki.xlsx";
            }
            else if (baze == 3)
            {
                fname = "GammaUchastki.xlsx";
            }
            // Saved into the current directory, as in the plain export, and then used as the base
            // of a new workbook.
            wc.DownloadFile(Properties.Settings.Default.server + "updater/шаблоны/" + fname, fname);

            Excel.Workbook newBook = excelApp.Workbooks.Add(Application.StartupPath + "/" + fname);
            Excel.Worksheet newSheet = (Excel.Worksheet)newBook.Sheets[1];
            // ff starts at 1 and is raised before the first write, so plot rows start at row 2,
            // level with the grid rows written from N2.
            int ff = 1;
            foreach (Otborka item in arrd)
            {
                // Columns 1 to 12 take field1 to field12, and column 13 takes field14. Null fields
                // leave their cells empty.
                newSheet.Cells[ff+=1, 1].Value = item.field1?.ToString();
                newSheet.Cells[ff, 2].Value = item.field2?.ToString();
                newSheet.Cells[ff, 3].Value = item.field3?.ToString();
                newSheet.Cells[ff, 4].Value = item.field4?.ToString();
                newSheet.Cells[ff, 5].Value = item.field5?.ToString();
                newSheet.Cells[ff, 6].Value = item.field6?.ToString();
                newSheet.Cells[ff, 7].Value = item.field7?.ToString();
                newSheet.Cells[ff, 8].Value = item.field8?.ToString();
                newSheet.Cells[ff, 9].Value = item.field9?.ToString();
                newSheet.Cells[ff, 10].Value = item.field10?.ToString();
                newSheet.Cells[ff, 11].Value = item.field11?.ToString();
                newSheet.Cells[ff, 12].Value = item.field12?.ToString();
                newSheet.Cells[ff, 13].Value = item.field14?.ToString();
            }
            // Grid data goes to the right of the plot columns. N is column 14, so 5 rows and 26
            // columns give the range N2:AM6.
            newSheet.Range["N2"].Resize[arr.GetUpperBound(0) + 1, arr.GetUpperBound(1) + 1].Value = arr;
            Excel.Range excelRange = newSheet.UsedRange;
            excelRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            excelRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
            // As in the plain export, Excel stays open and the workbook is left unsaved.
            excelApp.Visible = true;
            excelApp.UserControl = true;
        }

        /// <summary>
        /// Replaces the grid source with the server's duplicate listing for beta or gamma. Either
        /// refresh item restores the full table through bazaOpen.
        /// </summary>
        private void найтиДубликатыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (baze == 2)
            {
                string objCheck = sql.doubleCheck("beta");
                DataTable dt = (DataTable)JsonConvert.DeserializeObject(objCheck, typeof(DataTable));
                dgv.DataSource = dt;

            }
            else if (baze == 3)
            {
                string objCheck = sql.doubleCheck("gamma");
                DataTable dt = (DataTable)JsonConvert.DeserializeObject(objCheck, typeof(DataTable));
                dgv.DataSource = dt;
            }
        }

        private void очиститьФильтрToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the filters set through the grid's column headers. The bound table itself is
            // left as it is.
            dgv.CleanFilter();
        }

        /// <summary>
        /// Fills an editor form from the selected rows and shows it modally. Each selected row
        /// overwrites the boxes, so with several rows selected the last one in SelectedRows wins.
        /// </summary>
        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            if (baze == 1)
            {
                lesRed les = new lesRed(this);
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    // textBox1 receives the hidden id from column 0. Any null cell in columns 0 to
                    // 31 throws out of the handler.
                    les.textBox1.Text = row.Cells[0].Value.ToString();
                    les.textBox2.Text = row.Cells[1].Value.ToString();
                    les.textBox3.Text = row.Cells[2].Value.ToString();
                    les.textBox4.Text = row.Cells[3].Value.ToString();
                    les.textBox5.Text = row.Cells[4].Value.ToString();
                    les.textBox6.Text = row.Cells[5].Value.ToString();
                    les.textBox7.Text = row.Cells[6].Value.ToString();
                    les.textBox8.Text = row.Cells[7].Value.ToString();
                    les.textBox9.Text = row.Cells[8].Value.ToString();
                    les.textBox10.Text = row.Cells[9].Value.ToString();
                    les.textBox11.Text = row.Cells[10].Value.ToString();
                    les.textBox12.Text = row.Cells[11].Value.ToString();
                    les.textBox13.Text = row.Cells[12].Value.ToString();
                    les.textBox14.Text = row.Cells[13].Value.ToString();
                    les.textBox15.Text = row.Cells[14].Value.ToString();
                    les.textBox16.Text = row.Cells[15].Value.ToString();
                    les.textBox17.Text = row.Cells[16].Value.ToString();
                    les.textBox18.Text = row.Cells[17].Value.ToString();
                    les.textBox19.Text = row.Cells[18].Value.ToString();
                    les.textBox20.Text = row.Cells[19].Value.ToString();
                    les.textBox21.Text = row.Cells[20].Value.ToString();
                    les.textBox22.Text = row.Cells[21].Value.ToString();
                    les.textBox23.Text = row.Cells[22].Value.ToString();
                    les.textBox24.Text = row.Cells[23].Value.ToString();
                    les.textBox25.Text = row.Cells[24].Value.ToString();
                    les.textBox26.Text = row.Cells[25].Value.ToString();
                    les.textBox27.Text = row.Cells[26].Value.ToString();
                    les.textBox28.Text = row.Cells[27].Value.ToString();
                    les.textBox29.Text = row.Cells[28].Value.ToString();
                    les.textBox30.Text = row.Cells[29].Value.ToString();
                    les.textBox31.Text = row.Cells[30].Value.ToString();
                    les.textBox32.Text = row.Cells[31].Value.ToString();
                }
                // Passes the row index stored by the last CellClick.
                les.IndexRow = indexRow;
                // ShowDialog blocks this window until the editor closes.
                les.ShowDialog();
            }
            else if(baze == 2)
            {
                // Same pattern for beta, with columns 0 to 22 going to textBox1 to textBox23.
                betaRed beta = new betaRed(this);
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    beta.textBox1.Text = row.Cells[0].Value.ToString();
                    beta.textBox2.Text = row.Cells[1].Value.ToString();
                    beta.textBox3.Text = row.Cells[2].Value.ToString();
                    beta.textBox4.Text = row.Cells[3].Value.ToString();
                    beta.textBox5.Text = row.Cells[4].Value.ToString();
                    beta.textBox6.Text = row.Cells[5].Value.ToString();
                    beta.textBox7.Text = row.Cells[6].Value.ToString();
                    beta.textBox8.Text = row.Cells[7].Value.ToString();
                    beta.textBox9.Text = row.Cells[8].Value.ToString();
                    beta.textBox10.Text = row.Cells[9].Value.ToString();
                    beta.textBox11.Text = row.Cells[10].Value.ToString();
                    beta.textBox12.Text = row.Cells[11].Value.ToString();
                    beta.textBox13.Text = row.Cells[12].Value.ToString();
                    beta.textBox14.Text = row.Cells[13].Value.ToString();
                    beta.textBox15.Text = row.Cells[14].Value.ToString();
                    beta.textBox16.Text = row.Cells[15].Value.ToString();
                    beta.textBox17.Text = row.Cells[16].Value.ToString();
                    beta.textBox18.Text = row.Cells[17].Value.ToString();
                    beta.textBox19.Text = row.Cells[18].Value.ToString();
                    beta.textBox20.Text = row.Cells[19].Value.ToString();
                    beta.textBox21.Text = row.Cells[20].Value.ToString();
                    beta.textBox22.Text = row.Cells[21].Value.ToString();
                    beta.textBox23.Text = row.Cells[22].Value.ToString();
                }
                beta.IndexRow = indexRow;
                beta.ShowDialog();
            }
            else if (baze == 3)
            {
                // Same pattern for gamma, with columns 0 to 25 going to textBox1 to textBox26.
                gammaRed gamma = new gammaRed(this);
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    gamma.textBox1.Text = row.Cells[0].Value.ToString();
                    gamma.textBox2.Text = row.Cells[1].Value.ToString();
                    gamma.textBox3.Text = row.Cells[2].Value.ToString();
                    gamma.textBox4.Text = row.Cells[3].Value.ToString();
                    gamma.textBox5.Text = row.Cells[4].Value.ToString();
                    gamma.textBox6.Text = row.Cells[5].Value.ToString();
                    gamma.textBox7.Text = row.Cells[6].Value.ToString();
                    gamma.textBox8.Text = row.Cells[7].Value.ToString();
                    gamma.textBox9.Text = row.Cells[8].Value.ToString();
                    gamma.textBox10.Text = row.Cells[9].Value.ToString();
                    gamma.textBox11.Text = row.Cells[10].Value.ToString();
                    gamma.textBox12.Text = row.Cells[11].Value.ToString();
                    gamma.textBox13.Text = row.Cells[12].Value.ToString();
                    gamma.textBox14.Text = row.Cells[13].Value.ToString();
                    gamma.textBox15.Text = row.Cells[14].Value.ToString();
                    gamma.textBox16.Text = row.Cells[15].Value.ToString();
                    gamma.textBox17.Text = row.Cells[16].Value.ToString();
                    gamma.textBox18.Text = row.Cells[17].Value.ToString();
                    gamma.textBox19.Text = row.Cells[18].Value.ToString();
                    gamma.textBox20.Text = row.Cells[19].Value.ToString();
                    gamma.textBox21.Text = row.Cells[20].Value.ToString();
                    gamma.textBox22.Text = row.Cells[21].Value.ToString();
                    gamma.textBox23.Text = row.Cells[22].Value.ToString();
                    gamma.textBox24.Text = row.Cells[23].Value.ToString();
                    gamma.textBox25.Text = row.Cells[24].Value.ToString();
                    gamma.textBox26.Text = row.Cells[25].Value.ToString();
                }
                gamma.IndexRow = indexRow;
                gamma.ShowDialog();
            }
        }

        /// <summary>
        /// Reloads the full table for baze, which also replaces a duplicate listing shown by the
        /// search.
        /// </summary>
        private void обновитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bazaOpen();

        }

        /// <summary>
        /// The context-menu refresh item does the same reload as the main menu one.
        /// </summary>
        private void обновитьToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            bazaOpen();
        }
    }
}
