/*
 * Stores configuration values as rows of (deleted, id, val) in tblConfig, keyed by fixed Guids.
 * Read resets ReportStationary, Options and BarCodeDef, then loads every non-deleted row and
 * routes each one by id to the matching setter. The Save methods write those values back through
 * SaveConfigValue, which updates a row and inserts it when none was affected. The remaining
 * members are generic per-row operations that build SQL by String.Format, doubling single quotes
 * in text values. GetFromDatabase and GetList close their readers, while the GetFromReader
 * overloads leave the reader open for the caller.
 */
namespace GARTEVEX.Core.ObjList {
	using System;
	using System.Data.Common;
	using System.Security.Cryptography;
	using System.Collections.Generic;
	using System.Xml.Serialization;

	using GARTEVEX.Core.Browsers.Printing;
	using GARTEVEX.Core.Common;
	using GARTEVEX.Core.Database;
	using GARTEVEX.Core;

	public class ConfigList {

		/// <summary>
		/// Each Guid names one stored row. Changing a value here makes Read ignore the row already
		/// saved under the old id.
		/// </summary>
		private static Guid CnfIdRptStatn = new Guid("E27939B5-0EF3-405c-98C0-76EDD6150B47");
		private static Guid CnfIdOptions = new Guid("ECA99CF0-6717-4c8c-A993-5B5D73531DE4");
		/// <summary>
		/// The six logo ids correspond to logo slots 0 to 5 in Read and SaveReportStationary.
		/// </summary>
		private static Guid CnfIdLogo0 = new Guid("151C65F7-FEA3-4aab-87C4-F44EA368BAC4");
		private static Guid CnfIdLogo1 = new Guid("69A22615-E79B-4bc0-9D16-2F676AD889AB");
		private static Guid CnfIdLogo2 = new Guid("85565829-A16F-4bd4-8609-868A785315CF");
		private static Guid CnfIdLogo3 = new Guid("D45DB3DC-9D7D-4776-82E4-65DD8A820BD9");
		private static Guid CnfIdLogo4 = new Guid("DA61F63B-7FCD-4d1e-BA80-B615BDBB1D07");
		private static Guid CnfIdLogo5 = new Guid("AEBF6CA7-468E-4747-A7D8-857637466730");
		private static Guid CnfIdBarcode = new Guid("E180FA50-6DB3-4FF4-9059-0EF9DC25AE11");
						
		public const string getItemSQL =
			"select deleted, id, val from tblConfig where id='{0}'";

		/// <summary>
		/// The placeholders are {0} for deleted, {1} for id and {2} for val, the same argument
		/// order as addSQL, even though val appears before id in the text.
		/// </summary>
		const string updateSQL =
			"update tblConfig set deleted={0}, val='{2}' where id='{1}'";

		const string addSQL =
			"insert into tblConfig (deleted, id, val) values ({0}, '{1}', '{2}')";

		/// <summary>
		/// This query differs from the one below only by the with(nolock) table hint, which reads
		/// without taking shared locks.
		/// </summary>
		public const string readListSQL =
			"select deleted, id, val from tblConfig with(nolock)";

		public const string readListSQLDefLockOpt =
			"select deleted, id, val from tblConfig";

		/// <summary>
		/// The reset comes first, so a value whose row is absent or deleted stays in its reset
		/// state instead of keeping whatever was loaded before. Rows whose id matches none of the
		/// fixed Guids are skipped.
		/// </summary>
		public void Read() {
			ReportStationary.Reset();
			Options.Reset();
			BarCodeDef.Reset();
			int i;
			List<ConfigInfo> list = GetList("");
			for (i = 0; i < list.Count; i++) {
				if (list[i].id == CnfIdRptStatn) {
					ReportStationary.Set(list[i].val);
				} else if (list[i].id == CnfIdLogo0) {
					ReportStationary.SetLogo(0, list[i].val);
				} else if (list[i].id == CnfIdLogo1) {
					ReportStationary.SetLogo(1, list[i].val);
				} else if (list[i].id == CnfIdLogo2) {
					ReportStationary.SetLogo(2, list[i].val);
				} else if (list[i].id == CnfIdLogo3) {
					ReportStationary.SetLogo(3, list[i].val);
				} else if (list[i].id == CnfIdLogo4) {
					ReportStationary.SetLogo(4, list[i].val);
				} else if (list[i].id == CnfIdLogo5) {
					ReportStationary.SetLogo(5, list[i].val);
				} else if (list[i].id == CnfIdOptions) {
					Options.Set(list[i].val);
				} else if (list[i].id == CnfIdBarcode) {
					BarCodeDef.Set(list[i].val);
				}
			}
		}

		/// <summary>
		/// A null value is saved as an empty string. When the update affects zero rows the value is
		/// inserted as a new row with deleted set to 0, which makes this an upsert keyed on id.
		/// </summary>
		void SaveConfigValue(Guid id, string value) {
			string escaped = (value ?? "").Replace("'", "''");
			if (DataBase.NonQuery("update tblConfig set val='"+escaped+@"' where id='" + id.ToString() + "'") == 0) {
				DataBase.NonQuery(
					String.Format(addSQL, 0, id.ToString(), escaped)
				);
			}
		}

		/// <summary>
		/// This writes seven rows: the stationery value and then logos 0 through 5, one statement
		/// each.
		/// </summary>
		public void SaveReportStationary() {
			SaveConfigValue(CnfIdRptStatn, ReportStationary.Get());
			SaveConfigValue(CnfIdLogo0, ReportStationary.GetLogo(0));
			SaveConfigValue(CnfIdLogo1, ReportStationary.GetLogo(1));
			SaveConfigValue(CnfIdLogo2, ReportStationary.GetLogo(2));
			SaveConfigValue(CnfIdLogo3, ReportStationary.GetLogo(3));
			SaveConfigValue(CnfIdLogo4, ReportStationary.GetLogo(4));
			SaveConfigValue(CnfIdLogo5, ReportStationary.GetLogo(5));
		}
		
		public void SaveOptions() {
			SaveConfigValue(CnfIdOptions, Options.Get());
		}

		public void SaveBarcodeDef() {
			SaveConfigValue(CnfIdBarcode, BarCodeDef.Get());
		}

		/// <summary>
		/// The reader keeps advancing until a row passes the deleted filter, and null is returned
		/// once it is exhausted. The reader stays positioned after the returned row, so repeated
		/// calls walk through the result set. Columns are read by position in the order deleted,
		/// id, val.
		/// </summary>
		public ConfigInfo GetFromReader(DbDataReader rs, bool includeDeleted) {

			while(rs.Read()) {
				ConfigInfo info = new ConfigInfo();
				info.SetDefaults();
				info.deleted = (bool)rs[0];
				info.id = (Guid)rs[1];
				info.val = (string)rs[2];

				if (!includeDeleted && info.deleted)
					continue;

				return info;
			}

			return null;
		}

		/// <summary>
		/// On success the row is written into the caller's object. When this returns false, info
		/// holds the last deleted row that was skipped, or is left untouched if the reader had no
		/// rows.
		/// </summary>
		public bool GetFromReader(DbDataReader rs, ConfigInfo info, 
			bool includeDeleted) {

			while(rs.Read()) {
				info.SetDefaults();
				info.deleted = (bool)rs[0];
				info.id = (Guid)rs[1];
				info.val = (string)rs[2];

				if (!includeDeleted && info.deleted)
					continue;

				return true;
			}

			return false;
		}

		/// <summary>
		/// This overload has no deleted filter and returns whatever row comes next.
		/// </summary>
		public ConfigInfo GetFromReader(DbDataReader rs) {
			while(rs.Read()) {
				ConfigInfo info = new ConfigInfo();
				info.SetDefaults();
				info.deleted = (bool)rs[0];
				info.id = (Guid)rs[1];
				info.val = (string)rs[2];
				return info;
			}

			return null;
		}

		/// <summary>
		/// Deleted rows are not filtered here, so a soft-deleted id still comes back. Null is
		/// returned only when no row has the id.
		/// </summary>
		public ConfigInfo GetFromDatabase(Guid id) {
			DbDataReader rs;
			ConfigInfo info = null;

			rs = DataBase.Reader(String.Format(getItemSQL, id.ToString()));

			if (rs.Read()) {
				info = new ConfigInfo();
				info.deleted = (bool)rs[0];
				info.id = (Guid)rs[1];
				info.val = (string)rs[2];
			}

			rs.Close();

			return info;
		}

		public Guid GetIdFromDatabase(string name) {
			string SQL;
			// Quotes in name are doubled before the name is embedded in the SQL text.
			SQL = "select id from tblConfig where name='"+name.Replace("'","''")+"' and deleted=0";
			return DataBase.IdQuery(SQL);
		}

		/// <summary>
		/// info.val must not be null, because Replace is called on it directly.
		/// </summary>
		public void UpdateDatabaseRecord(ConfigInfo info) {
			DataBase.NonQuery(
				String.Format(updateSQL,
					info.deleted ? 1:0, 
					info.id.ToString(),
					info.val.Replace("'","''")
				)
			);
		}

		public void Create() {
			DataBase.NonQuery(
				@"create table tblConfig (" +
					"deleted bit NOT NULL, " +
					"id uniqueidentifier NOT NULL, " +
					"val ntext NOT NULL)"
			);
		}

		/// <summary>
		/// This is a soft delete: the flag is set on the caller's object and the whole row is
		/// rewritten. An argument that is not a ConfigInfo becomes null and fails on the next line.
		/// </summary>
		public void Delete(object obj) {
			ConfigInfo info = obj as ConfigInfo;
			info.deleted = true;
			this.UpdateDatabaseRecord(info);
		}

		public void Set(object obj) {
			ConfigInfo info = obj as ConfigInfo;
			this.UpdateDatabaseRecord(info);
		}

		/// <summary>
		/// The id already on info is inserted unchanged, so a second call with the same id adds a
		/// duplicate row.
		/// </summary>
		public void AddWithExsisingId(object obj) {
			ConfigInfo info = obj as ConfigInfo;
			DataBase.NonQuery(
				String.Format(addSQL, 
					info.deleted ? 1:0, 
					info.id.ToString(),
					info.val.Replace("'","''")
				)
			);
		}

		public void AddNew(object obj) {
			ConfigInfo info = obj as ConfigInfo;
			// The new id is written into the caller's object, so the caller can read it after the
			// insert.
			info.id = Guid.NewGuid();
			DataBase.NonQuery(
				String.Format(addSQL, 
					info.deleted ? 1:0, 
					info.id.ToString(),
					info.val.Replace("'","''")
				)
			);
		}

		public ConfigInfo Get(Guid id) {
			ConfigInfo info = GetFromDatabase(id);
			return info;
		}

		/// <summary>
		/// condition is a raw SQL fragment joined with "and". For example, "id='x'" gives "where
		/// deleted=0 and id='x'", while null or empty returns all non-deleted rows.
		/// </summary>
		public List<ConfigInfo> GetList(string condition) {
			DbDataReader rs; ConfigInfo info;
			List<ConfigInfo> list = new List<ConfigInfo>();
			string SQL;

			if (condition == null || condition == "")
				SQL = "deleted=0";
			else
				SQL = "deleted=0 and " + condition;

			rs = DataBase.Reader(
				"select deleted, id, val " +
				"from tblConfig with(nolock) where " + SQL
			);

			while (rs.Read()) {
				info = new ConfigInfo();
				info.deleted = (bool)rs[0];
				info.id = (Guid)rs[1];
				info.val = (string)rs[2];
				list.Add(info);
			}

			rs.Close();
			return list;
		}
		public List<ConfigInfo> GetList(string condition, string sortorder) {
			DbDataReader rs; ConfigInfo info;
			List<ConfigInfo> list = new List<ConfigInfo>();
			string SQL;

			if (String.IsNullOrEmpty(condition))
				SQL = "deleted=0";
			else
				SQL = "deleted=0 and " + condition;

			// sortorder is appended verbatim after "order by" and is left out when null or empty.
			if (!String.IsNullOrEmpty(sortorder))
				SQL += " order by " + sortorder;

			rs = DataBase.Reader(
				"select deleted, id, val " +
				"from tblConfig with(nolock) where " + SQL
			);

			while (rs.Read()) {
				info = new ConfigInfo();
				info.deleted = (bool)rs[0];
				info.id = (Guid)rs[1];
				info.val = (string)rs[2];
				list.Add(info);
			}

			rs.Close();
			return list;
		}
	}
}
