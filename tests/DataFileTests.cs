using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Reader5.DostawcaDanych;
using Reader5.OdczytZMiernika;
using Xunit;
using static Reader5.DostawcaDanych.DataMeterVAL5Class;

namespace Reader5.Tests
{
    /// <summary>
    /// The readers of each data-file type, opened the way ReaderForm.OpenFile picks and opens them.
    /// </summary>
    public class DataFileTests
    {
        internal static string MakeDb(string dir, string name, string sqlFile, string extraSql = "")
        {
            string path = Path.Combine(dir, name);
            string sql = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(DataFileTests).Assembly.Location), "data", sqlFile)) + extraSql;
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + path))
            {
                c.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, c)) cmd.ExecuteNonQuery();
            }
            SQLiteConnection.ClearAllPools();
            return path;
        }

        internal static List<TreeNode> Nodes(DataMeterVAL5Class reader)
        {
            KryptonTreeView tree = new KryptonTreeView();
            reader.GetTree(tree);
            List<TreeNode> all = new List<TreeNode>();
            void Walk(TreeNodeCollection nodes) { foreach (TreeNode n in nodes) { all.Add(n); Walk(n.Nodes); } }
            Walk(tree.Nodes);
            return all;
        }

        [Fact]
        public void Generic_client_file_gives_tree_tests_and_result_tables()
        {
            string file = MakeDb(Support.TempDir(), "a.client", "client.sql");
            DataMeterClientClass reader = new DataMeterClientClass(file, Support.English);
            Assert.False(reader.isMMR());
            Assert.False(reader.isMPIorTMM540);
            Assert.True(reader.Open(false));
            List<TreeNode> nodes = Nodes(reader);
            TreeNode client = nodes.Single(n => ((TreeMeter)n.Tag).typ == treeTypElement.Client);
            Assert.Equal("Client A", ((TreeMeter)client.Tag).name);
            Assert.Equal("Street 1", ((TreeMeter)client.Tag).adres);
            TreeNode device = nodes.Single(n => ((TreeMeter)n.Tag).typ == treeTypElement.Device);
            Assert.Equal(client, device.Parent.Parent);
            DataTable tests = reader.GetTest((TreeMeter)device.Tag);
            Assert.Equal("ValueRPE;ValueRISO", tests.Rows[0]["TES_TestList"].ToString());
            List<DataTable> results = reader.GetData(tests.Rows[0]["TESk_1_ID"].ToString(), new[] { "ValueRPE", "ValueRISO" }, true);
            Assert.Equal("0.05 Ω", results[0].Rows[0]["VAL_RPE_RPE"].ToString());
            Assert.Equal("500 V", results[1].Rows[0]["VAL_RISO_Un"].ToString());
            reader.Close();
        }

        [Fact]
        public void Client_reader_refuses_a_damaged_file()
        {
            string dir = Support.TempDir();
            string damaged = Path.Combine(dir, "damaged.client");
            File.WriteAllBytes(damaged, Enumerable.Repeat((byte)0x5A, 4096).ToArray());
            DataMeterClientClass reader = new DataMeterClientClass(damaged, Support.English);
            Assert.False(reader.Open(false));
            reader.Close();
        }

        [Fact]
        public void Mmr_file_as_mmr_and_as_client_gives_devices_functions_and_logger_rows()
        {
            string dir = Support.TempDir();
            // A device read before its object, and the object before its client.
            string later = "INSERT INTO TREE VALUES(5,6,3,'M','Joint 2',3),(6,7,2,'O','Object 2',0),(7,-1,1,'C','Client 2',0);";
            string mmr = MakeDb(dir, "a.mmr", "mmr.sql", later);
            string asClient = MakeDb(dir, "b.client", "mmr.sql", later + "CREATE TABLE Setting(SET_Key TEXT, SET_Value TEXT); INSERT INTO Setting VALUES('FileModel','MMR');");
            Assert.True(new DataMeterClientClass(asClient, Support.English).isMMR());
            foreach (string file in new[] { mmr, asClient })
            {
                DataMeterMMRClass reader = new DataMeterMMRClass(file, Support.English);
                Assert.True(reader.Open(false));
                List<TreeNode> nodes = Nodes(reader);
                TreeMeter device = nodes.Select(n => (TreeMeter)n.Tag).Single(t => t.Text == "Joint 1");
                Assert.Contains("R", reader.getFunctionList(device.ID, device));
                Assert.Equal("Client 2", nodes.Single(n => n.Text == "Joint 2").Parent.Parent.Text);
                TreeMeter logger = nodes.Select(n => (TreeMeter)n.Tag).Single(t => t.typ == treeTypElement.Logger);
                Assert.Contains("LOGGER", reader.getFunctionList(logger.ID, logger));
                DataTable rows = reader.GetData(logger, new[] { "LOGGER" });
                Assert.Equal(2, rows.Rows.Count);
                reader.Close();
            }
        }

        [Fact]
        public void Mpi540_client_file_is_detected_and_gives_measurements()
        {
            string file = MakeDb(Support.TempDir(), "m.client", "mpi540.sql");
            DataMeterClientClass probe = new DataMeterClientClass(file, Support.English);
            Assert.False(probe.isMMR());
            Assert.True(probe.isMPIorTMM540);
            DataMeterMPI540Class reader = new DataMeterMPI540Class(file, Support.English);
            Assert.True(reader.Open(false));
            List<TreeNode> nodes = Nodes(reader);
            TreeMeter point = nodes.Select(n => (TreeMeter)n.Tag).Single(t => t.name == "Socket 1");
            TreeMeter client = nodes.Select(n => (TreeMeter)n.Tag).Single(t => t.typ == treeTypElement.Client);
            Assert.Equal("City", client.city);
            string[] functions = reader.getFunctionList(point.ID, point);
            Assert.Contains("Zln", functions);
            DataTable rows = reader.GetData(point, functions);
            Assert.Contains(rows.Columns.Cast<DataColumn>(), c => rows.Rows[0][c].ToString() == "0.52 Ω");
            reader.Close();
        }

        /// <summary>plotsAndJson pairs a line set with its JSON; they form result 1's plot store.</summary>
        internal static string MakeEsonel(string dir, string name = "a", string extraSql = "", params string[] plotsAndJson)
        {
            string content = Path.Combine(dir, name);
            Directory.CreateDirectory(content);
            MakeDb(content, "esonel.esonel", "esonel.sql", extraSql);
            File.WriteAllText(Path.Combine(content, "data.mdb"), "");
            for (int i = 0; i < plotsAndJson.Length; i += 2)
            {
                Directory.CreateDirectory(Path.Combine(content, "plots", "1"));
                File.WriteAllText(Path.Combine(content, "plots", "1", plotsAndJson[i] + ".json"), plotsAndJson[i + 1]);
            }
            string file = Path.Combine(dir, name + ".esonel");
            ZipFile.CreateFromDirectory(content, file);
            return file;
        }

        [Fact]
        public void Esonel_zip_is_read_through_the_extracted_database()
        {
            string dir = Support.TempDir();
            string file = MakeEsonel(dir);
            string tmp = Path.Combine(dir, "extracted");
            ZipFile.ExtractToDirectory(file, tmp);
            DataMeterEsonelClass reader = new DataMeterEsonelClass(Path.Combine(tmp, "esonel.esonel"), file, Support.English);
            Assert.True(reader.Open(false));
            Assert.Equal(file, reader.VAL5FileName);
            List<TreeNode> nodes = Nodes(reader);
            TreeMeter point = nodes.Select(n => (TreeMeter)n.Tag).Single(t => t.name == "Point 1");
            Assert.True(point.IsEsonel);
            DataTable tests = reader.GetTest(point);
            Assert.Equal("Riso", tests.Rows[0]["name"].ToString());
            DataTable results = reader.GetResults(tests.Rows[0]["id"].ToString());
            Assert.Contains("\"Metadata\":\"Riso\"", results.Rows[0]["measures_json"].ToString());
            reader.Close();
        }

        internal static string MeterFile(string dir, string name, string model, string banks)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, "<Meter Model=\"" + model + "\" Name=\"" + model + "\" Serial=\"S1\" Pin=\"\"><Banks>" + banks + "</Banks></Meter>");
            return path;
        }

        [Fact]
        public void Val6_written_from_a_meter_file_reads_back_its_banks_and_cells()
        {
            string dir = Support.TempDir();
            string meterFile = MeterFile(dir, "memory.xml", "MPI_530", "<Bank><Cell><R Id=\"Text\">12.5</R></Cell><Cell><R Id=\"Text\">7.25</R></Cell></Bank>");
            ParseFile parse = new ParseFile(meterFile, "en", dir + Path.DirectorySeparatorChar);
            string val6 = null;
            parse.Val6FilePath += p => val6 = p;
            parse.ParseError += e => Assert.Fail("parse error " + e);
            parse.StartParse();
            Assert.NotNull(val6);

            DataMeterVAL6Class reader = new DataMeterVAL6Class(val6, Support.English);
            Assert.True(reader.Open(false));
            TreeMeter meter = Nodes(reader).Select(n => (TreeMeter)n.Tag).First(t => !string.IsNullOrEmpty(t.dataTable));
            string[] functions = reader.getFunctionList(meter.ID, meter);
            DataTable rows = reader.GetData(meter, functions);
            Assert.Equal(2, rows.Rows.Count);
            List<string> values = rows.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray.Select(v => v.ToString())).ToList();
            Assert.Contains("12.5", values);
            Assert.Contains("7.25", values);
            reader.Close();
        }
    }
}
