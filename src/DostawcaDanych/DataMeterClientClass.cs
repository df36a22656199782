/*
 * Opens a meter data file as a SQLite database, confirms it with an integrity check, and tells the
 * file's meter kind from its settings rows or its Tree table layout. It builds a tree view from
 * the Tree table and returns test, measurement and picture rows as DataTables. The inherited
 * connection cnn is shared by every method: Open must succeed before queries run. isMMR and
 * isMPIorTMM540 reopen the file and close it again, so GetTree reopens it after calling them.
 * Close compacts the file before releasing the connection, and the transaction methods share one
 * flag so that nested starts collapse into a single SQLite transaction.
 */
namespace Reader5.DostawcaDanych
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Data;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using System.Configuration;
	using System.Data.SQLite;
	using DaslFetcher.Structures.Base;

	internal class DataMeterClientClass : DataMeterVAL5Class
	{
		#region Variable
		/// <summary>
		/// Path of the database file; the parameterless constructor leaves it null.
		/// </summary>
		private string _clientsFilePath;
		/// <summary>
		/// True between a successful BEGIN and a successful END or ROLLBACK; it is shared by the
		/// three transaction methods below.
		/// </summary>
		private bool transactionIsActive = false;
		#endregion

		#region Property
		internal override string filePath { get { return this._clientsFilePath; } }

		#endregion

		internal DataMeterClientClass() : base() { }
		internal DataMeterClientClass(string _plik, Lang lang) : base()
		{
			this._clientsFilePath = _plik;
			this.lang = lang;
		}

		#region Metody
		/// <summary>
		/// If the first attempt fails, the connection is released and pooled handles are cleared so
		/// the file is not held open. SQLiteUnpassword is then run on the file, and opening is
		/// tried once more; the second result is returned as is.
		/// </summary>
		internal override bool Open(bool createNew)
		{
			if (this.OpenWithoutPassword(createNew))
				return true;
			else
			{
				if (this.cnn != null)
				{
					this.cnn.Close();
					this.cnn.Dispose();
					this.cnn = null;
				}
				SQLiteConnection.ClearAllPools();
				SQLiteUnpassword.SQLiteUnpassword.Unpassword(_clientsFilePath, ReaderForm.AppExecutablePath);

				return this.OpenWithoutPassword(createNew);
			}
		}
		internal bool integrityCheck()
		{
			try
			{
				string v;
				SQLiteCommand cmdTest = new SQLiteCommand
				{
					Connection = this.cnn,
					CommandText = "pragma integrity_check"
				};
				v = cmdTest.ExecuteScalar().ToString();
				return string.Equals(v, "ok", StringComparison.OrdinalIgnoreCase);
			}
			catch (Exception)
			{
			}
			return false;
		}
		internal bool OpenWithoutPassword(bool createNew)
		{
			// The else pairs with the inner File.Exists test. With createNew an existing file is
			// deleted; otherwise the missing directory is created.
			if (createNew)
				if (File.Exists(_clientsFilePath))
					File.Delete(_clientsFilePath);
				else
					if (!Directory.Exists(Path.GetDirectoryName(_clientsFilePath)))
					Directory.CreateDirectory(Path.GetDirectoryName(_clientsFilePath));

			// Without createNew a missing file is reported as failure instead of letting SQLite
			// create an empty one.
			if (!createNew && !File.Exists(_clientsFilePath))
				return false;

			try
			{
				if (this.cnn != null)
				{
					this.cnn.Close();
					this.cnn.Dispose();
				}
				this.cnn = new SQLiteConnection
					("Data Source=\"" + _clientsFilePath.ToString() + "\";" + "Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";" + "PRAGMA locking_mode = EXCLUSIVE;" + "UseUTF8Encoding=True;",
					true);

				this.cnn.Open();

				// A file that opens but fails the integrity check is still reported as not opened,
				// while the connection stays assigned to cnn.
				return this.integrityCheck();
			}
			catch (Exception)
			{
				return false;
			}
		}



		public bool isMMR()
		{
			try
			{
				// Reopens the file and leaves it closed again on every path that returns.
				if (this.OpenWithoutPassword(false))
				{
					SQLiteCommand cmdSetting = new SQLiteCommand
					{
						Connection = this.cnn,
						CommandText = "SELECT `SET_Value` FROM `Setting` WHERE SET_Key = 'FileModel'"
					};
					// Only the exact value "MMR" counts. A missing row makes ExecuteScalar return
					// null, and the resulting exception is caught below as false.
					string s = cmdSetting.ExecuteScalar().ToString();
					if (s == "MMR")
					{
						this.cnn.Close();
						return true;
					}
				}
				this.cnn.Close();
				return false;
			}
			catch (Exception)
			{
				if (this.cnn != null)
					this.cnn.Close();
				return false;
			}
		}

		public bool isMPIorTMM540
		{
			get
			{
				try
				{
					if (OpenWithoutPassword(false))
					{
						SQLiteCommand cmd = new SQLiteCommand()
						{
							Connection = cnn,
							CommandText =
								"SELECT `value` FROM `Settings` WHERE `property` = 'meterModel'"
						};

						string modelName = cmd.ExecuteScalar().ToString();
						// Accepted models are MPI-540, TMM-540, MPI-535, MPI-536 and the PV
						// variants. Hyphens are stripped for the PV variants, so "MPI-540-PV" and
						// "MPI540PV" both match. Any other non-empty name closes the file and
						// returns false.
						if (modelName == "MPI-540" || modelName == "TMM-540")
						{
							cnn.Close();
							return true;
						}
						else if (modelName == "MPI-535")
						{
							cnn.Close();
							return true;
						}
						else if (modelName == "MPI-536")
						{
							cnn.Close();
							return true;
						}
						else if (modelName.Replace("-", "") == "MPI540PV" || modelName.Replace("-", "") == "TMM540PV")
						{
							cnn.Close();
							return true;
						}
						else if (string.IsNullOrEmpty(modelName))
						{
							return checkIsMPIorTMM540FileWithoutNameInSettings();
						}
					}

					cnn.Close();
					return false;
				}
				catch (Exception)
				{
					// Wcześniejsze pliki nie mają ustawienia "meterModel"
					return checkIsMPIorTMM540FileWithoutNameInSettings();
				}
			}
		}

		private bool checkIsMPIorTMM540FileWithoutNameInSettings()
		{
			var cmd = new SQLiteCommand() { Connection = cnn, CommandText = "PRAGMA table_info(`Tree`)" };
			SQLiteDataReader dataReader = cmd.ExecuteReader();

			List<string> columns = new List<string>();
			while (dataReader.Read())
			{
				columns.Add(dataReader["name"].ToString());
			}

			cnn.Close();

			// Exactly six columns with these names in this order are required. A Tree table built
			// by CreateStructure has 24 columns, so such a file gives false.
			if (columns.Count != 6)
			{
				return false;
			}

			return
				columns[0] == "idNode" &&
				columns[1] == "idParentNode" &&
				columns[2] == "typeNode" &&
				columns[3] == "shortName" &&
				columns[4] == "name" &&
				columns[5] == "dateTime";
		}

		private void CreateStructure()
		{
			SQLiteCommand cmdConfig = new SQLiteCommand();
			//struktura - tabela Konfiguracja
			cmdConfig.Connection = this.cnn;
			// IF NOT EXISTS lets this run on a file that already has the tables; a single command
			// object is reused for all three statements.
			cmdConfig.CommandText = "CREATE TABLE IF NOT EXISTS `Config`(" +
									"CONk_1_ID INTEGER PRIMARY KEY," +
									"CON_Key TEXT," +
									"CON_Value TEXT)";
			cmdConfig.ExecuteNonQuery();

			//struktura - tabela Tests
			cmdConfig.Connection = this.cnn;
			cmdConfig.CommandText = "CREATE TABLE IF NOT EXISTS `Tests`(" +
									"TESk_1_ID  INTEGER PRIMARY KEY," +
									"TRE_ID  INTEGER," +
									"TES_DataTime DateTime," +
									"TES_Evaluate BOOLEAN," +
									"TES_Inspector TEXT)";
			cmdConfig.ExecuteNonQuery();

			//struktura - tabela Tree
			cmdConfig.Connection = this.cnn;
			cmdConfig.CommandText = "CREATE TABLE IF NOT EXISTS `Tree`(" +
									"TREk_1_ID INTEGER PRIMARY KEY," +
									"TRE_ParentID INTEGER," +
									"TRE_ShortName TEXT," +
									"TRE_ElementType INT," +
									"TRE_Index INT," +
										"TRE_Name TEXT," +
										"TRE_State INT," +
										"TRE_Value1 TEXT," +
										"TRE_Value2 TEXT," +
										"TRE_Value3 TEXT," +
										"TRE_Value4 TEXT," +
										"TRE_Value5 TEXT," +
										"TRE_Value6 TEXT," +
										"TRE_Value7 TEXT," +
										"TRE_Value8 TEXT," +
										"TRE_Value9 TEXT," +
										"TRE_Value10 TEXT," +
										"TRE_Value11 TEXT," +
										"TRE_Value12 TEXT," +
										"TRE_Value13 TEXT," +
										"TRE_Value14 TEXT," +
										"TRE_Value15 TEXT," +
										"TRE_Value16 TEXT," +
										"TRE_Value17 TEXT)";
			cmdConfig.ExecuteNonQuery();
		}

		internal override void GetTree(KryptonTreeView tree)
		{
			tree.BeginUpdate();

			SQLiteCommand cmd = new SQLiteCommand();
			// Computed before cnn.Open because both checks close the connection.
			var OPTIinMPI = (!isMMR() && !isMPIorTMM540);

			cnn.Open();

			//najpierw budujemy całe drzewo
			cmd.CommandText = "SELECT * FROM `Tree`";
			cmd.Connection = cnn;
			SQLiteDataReader dataReader = cmd.ExecuteReader();

			Dictionary<string, TreeNode> notAttachedNode = new Dictionary<string, TreeNode>();

			while (dataReader.Read())
			{
				TreeMeter tm = new TreeMeter();
				tm.ID = dataReader["TREk_1_ID"].ToString();
				tm.parentID = dataReader["TRE_ParentID"].ToString();
				//fixed: by Import/Export.MPI
				if (tm.parentID == "-1")
					tm.parentID = null;

				// Type codes 0, 1 and 2 map to client, object and device; any other code leaves
				// typ at its default.
				switch ((int)dataReader["TRE_ElementType"])
				{
					case 0:
						tm.typ = treeTypElement.Client;
						break;
					case 1:
						tm.typ = treeTypElement.Obiect;
						break;
					case 2:
						tm.typ = treeTypElement.Device;
						break;
				}

				tm.memoryTyp = MemoryStructure.MemoryType.unknow;

				tm.Text = dataReader["TRE_Name"].ToString();
				// Objects show their short name. In files that are neither MMR nor MPI/TMM-540,
				// devices show "short name - name".
				if (tm.typ == treeTypElement.Obiect)
					tm.Text = dataReader["TRE_ShortName"].ToString();    // Do drzewa wstawiana jest w tym przypadku odpowiednia wartosc

				// OPTI-COM
				if (OPTIinMPI)
					if (tm.typ == treeTypElement.Device)
						tm.Text = dataReader["TRE_ShortName"].ToString() + " - " + dataReader["TRE_Name"].ToString();    // Do drzewa wstawiana jest w tym przypadku odpowiednia wartosc


				if (tm.typ == treeTypElement.Client)
				{
					tm.name = dataReader["TRE_Name"].ToString();
					// For clients, TRE_Value1 holds the address, TRE_Value2 the zip code and
					// TRE_Value3 the city.
					tm.adres = dataReader["TRE_Value1"].ToString();
					tm.city = dataReader["TRE_Value3"].ToString();
					tm.zipCode = dataReader["TRE_Value2"].ToString();
				}

				TreeNode tv = new TreeNode();
				tv.Tag = tm;
				// The node key is the row ID, which lets Find locate a parent by its ID later.
				tv.Name = tm.ID.ToString();
				tv.Text = tm.Text;
				if (tree.ImageList != null)
				{
					if (tm.typ == treeTypElement.Client)
					{
						tv.ImageKey = "client";
						tv.SelectedImageKey = "client";
					}
					else if (tm.typ == treeTypElement.Obiect)
					{
						tv.ImageKey = "obiect";
						tv.SelectedImageKey = "obiect";
					}
					else if (tm.typ == treeTypElement.Device)
					{
						tv.ImageKey = "device";
						tv.SelectedImageKey = "device";
					}
				}

				// Parent ID empty, "0" or "-1" (set to null above) puts the node at the root. Any
				// other child is parked under a placeholder node keyed by its parent ID, even when
				// that parent is already in the tree.
				if (!string.IsNullOrEmpty(tm.parentID) && tm.parentID != "0")
				{
					TreeNode tvNoExists;
					if (notAttachedNode.TryGetValue(tm.parentID, out tvNoExists))
					{
						tvNoExists.Nodes.Add(tv);
					}
					else
					{
						TreeNode tnPrevList = new TreeNode();
						tnPrevList.Nodes.Add(tv);
						notAttachedNode.Add(tm.parentID, tnPrevList);
					}
				}
				else
					tree.Nodes.Add(tv);
			}

			// Placeholders are never added to the tree, so Find only sees real nodes. Each pass
			// moves every group whose parent appears exactly once. A parent parked in another
			// group becomes findable only after that group moves, hence repeated passes. Example:
			// device 7 under object 5 under client 2 attaches in the pass after object 5 does.
			List<string> lst = notAttachedNode.Keys.ToList();
			// dodaj nieprzypisane poddrzewa
			while (notAttachedNode.Count > 0)
			{
				bool attached = false;
				foreach (string key in lst)
				{
					TreeNode tv;
					if (notAttachedNode.TryGetValue(key, out tv))
					{
						TreeNode[] tvn = tree.Nodes.Find(key, true);
						if ((tvn != null) && (tvn.Length == 1))
						{
							if (tvn[0].Tag is TreeMeter)
							{
								foreach (TreeNode tProtect in tv.Nodes)
								{
									tvn[0].Nodes.Add(tProtect);
								}
							}

							notAttachedNode.Remove(key);
							attached = true;
						}
					}
				}
				// A pass that attaches nothing ends the loop, so groups whose parent ID never
				// appears, or appears more than once, are dropped.
				if (!attached)
					break;
			}
			// Only the reader is released; cnn stays open for later queries.
			dataReader.Close();
			dataReader.Dispose();
			dataReader = null;
			tree.EndUpdate();
		}


		#region Test

		internal override DataTable GetTest(TreeMeter meter)
		{
			SQLiteCommand cmd = new SQLiteCommand();
			cmd.CommandText = "SELECT *" +
							  " FROM `Tests` WHERE `TRE_ID`=@treId";
			// Parameterised on the tree node's ID, so each returned row is a test recorded for
			// that node.
			cmd.Parameters.AddWithValue("@treId", meter.ID);
			return ExecuteTable(cmd);
		}
		internal override List<DataTable> GetData(string TesNR, string[] functionList, bool client)
		{
			SQLiteCommand cmd = new SQLiteCommand();
			List<DataTable> tables = new List<DataTable>();
			if (functionList != null)
			{
				cmd.Parameters.AddWithValue("@tesId", TesNR);
				for (int i = 0; i < functionList.Length; i++)
				{
					DataTable ret = null;
					// A table name cannot be a parameter, so it is backtick-quoted with inner
					// backticks doubled; a null name becomes an empty one. The @tesId parameter
					// added once serves every query. A failing query adds null to the list, so the
					// result keeps one entry per function name.
					cmd.CommandText = "SELECT * FROM `" + (functionList[i] ?? string.Empty).Replace("`", "``") + "` WHERE (`TES_ID`=@tesId)";
					ret = ExecuteTable(cmd);
					tables.Add(ret);
				}
				return tables;
			}
			else
				return new List<DataTable>();
		}
		internal override DataTable GetPictures(string TesNR)
		{
			SQLiteCommand cmd = new SQLiteCommand();
			DataTable ret = null;
			if (this.TableExist("Pictures"))
			{
				cmd.CommandText = "SELECT * FROM `Pictures` WHERE (`TES_ID`=@tesId)";
				cmd.Parameters.AddWithValue("@tesId", TesNR);
				ret = ExecuteTable(cmd);
				// A missing Pictures table, a failed query and an empty result all return null.
				if (ret == null || ret.Rows.Count == 0)
					return null;
				else
					return ret;
			}
			else
				return null;
		}
		private DataTable ExecuteTable(SQLiteCommand cmd)
		{
			try
			{
				// Callers build commands without a connection; it is attached here. Errors are
				// logged and return null instead of throwing.
				cmd.Connection = this.cnn;
				SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
				DataTable ds = new DataTable();
				da.Fill(ds);
				da.Dispose();
				return ds;
			}
			catch (Exception e)
			{
				Logger.WriteError(e);
			}
			return null;
		}
		#endregion

		internal override void Close()
		{
			// VACUUM needs the open connection, so compaction runs before cnn is closed and
			// disposed.
			Defragmentacja();
			if (this.cnn != null)
			{
				this.cnn.Close();
				this.cnn.Dispose();
				this.cnn = null;
			}
			System.GC.Collect();
		}
		/// <summary>
		/// Kompaktuje bazę danych z obn. licznika
		/// </summary>
		private void Defragmentacja()
		{
			try
			{
				System.GC.Collect();
				SQLiteCommand cmd = new SQLiteCommand();
				cmd.CommandText = "VACUUM;";
				cmd.Connection = this.cnn;
				cmd.ExecuteNonQuery();
				cmd.Dispose();
				System.Threading.Thread.Sleep(500);
				System.Windows.Forms.Application.DoEvents();
			}
			catch (Exception e) { Logger.LogError(e); }
		}

		internal virtual bool TransactionActive
		{
			get { return this.transactionIsActive; }
		}
		/// <summary>
		/// Only the outermost start issues BEGIN; later calls return until a stop or rollback
		/// clears the flag. If BEGIN fails, the flag stays false.
		/// </summary>
		internal virtual void TransactionStart()
		{
			if (this.transactionIsActive) // tylko pierwszy jest prawdziwy
				return;
			try
			{
				SQLiteCommand cmd = new SQLiteCommand();
				cmd.Connection = this.cnn;
				cmd.CommandText = " BEGIN TRANSACTION;";
				cmd.ExecuteNonQuery();
				this.transactionIsActive = true;
			}
			catch (Exception ex)
			{
				Logger.LogError("DataMeterVAL5Class.TransactionStart:" + ex.Message);

			}
		}
		/// <summary>
		/// END TRANSACTION commits in SQLite. The first stop commits everything since the start; if
		/// the commit fails, the flag stays true.
		/// </summary>
		internal virtual void TransactionStop()
		{
			if (!this.transactionIsActive) // tylko pierwszy jest prawdziwy
				return;

			try
			{
				SQLiteCommand cmd = new SQLiteCommand();
				cmd.Connection = this.cnn;
				cmd.CommandText = "END TRANSACTION;";

				cmd.ExecuteNonQuery();
				this.transactionIsActive = false;
			}
			catch (Exception ex)
			{
				Logger.LogError("DataMeterVAL5Class.TransactionStop:" + ex.Message);

			}
		}
		/// <summary>
		/// Discards all work since the single real BEGIN; if the rollback fails, the flag stays
		/// true.
		/// </summary>
		internal virtual void TransactionRolback()
		{
			if (!this.transactionIsActive) // tylko pierwszy jest prawdziwy
				return;
			try
			{
				SQLiteCommand cmd = new SQLiteCommand();
				cmd.Connection = this.cnn;
				cmd.CommandText = "ROLLBACK TRANSACTION;";
				cmd.ExecuteNonQuery();
				this.transactionIsActive = false;
			}
			catch (Exception ex)
			{
				Logger.LogError("DataMeterVAL5Class.TransactionRollback:" + ex.Message);
			}
		}
		#endregion
	}
}
