/*
 * Five plain record classes that hold one row's values in public fields. Each class has
 * SetDefaults, which resets every field to an empty Guid, zero, false or an empty string, and
 * GetCopy, which builds a new instance and copies every field across.
 */
using System;
using System.Data.Common;
using System.Data.SqlServerCe;
using GARTEVEX.Core;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
	#region infoclass CFContextInfo
	public class CFContextInfo
	{
		public bool	deleted;
		public Guid		id;
		public Guid		cfId;
		public Int32	contextType;
		public Int32	vouType;
		public Guid		groupId;
		public Int32	cfOrder;
		public bool	isRequired;

		/// <summary>
		/// Call this after `new` when a known starting state is wanted. A bare constructor leaves
		/// any string field null rather than "".
		/// </summary>
		public void SetDefaults()
		{
			deleted	= false;
			id	= Guid.Empty;
			cfId	= Guid.Empty;
			contextType	= 0;
			vouType	= 0;
			groupId	= Guid.Empty;
			cfOrder	= 0;
			isRequired	= false;
		}

		/// <summary>
		/// SetDefaults runs first, then every field is overwritten. Because every field is a value
		/// type, the copy shares nothing with the original, so changing one never changes the
		/// other.
		/// </summary>
		public CFContextInfo GetCopy()
		{
			CFContextInfo ret = new CFContextInfo();
			ret.SetDefaults();

			ret.deleted	= this.deleted;
			ret.id	= this.id;
			ret.cfId	= this.cfId;
			ret.contextType	= this.contextType;
			ret.vouType	= this.vouType;
			ret.groupId	= this.groupId;
			ret.cfOrder	= this.cfOrder;
			ret.isRequired	= this.isRequired;

			return ret;
		}
	}
	#endregion

	#region infoclass CFDataInfo
	public class CFDataInfo
	{
		public bool	deleted;
		public Guid		id;
		public Guid		cfId;
		public Guid		docId;
		/// <summary>
		/// This is the only reference-typed field in the class. It is null on a freshly constructed
		/// object until SetDefaults or an assignment sets it.
		/// </summary>
		public String	val;

		public void SetDefaults()
		{
			deleted	= false;
			id	= Guid.Empty;
			cfId	= Guid.Empty;
			docId	= Guid.Empty;
			val	= "";
		}

		public CFDataInfo GetCopy()
		{
			CFDataInfo ret = new CFDataInfo();
			ret.SetDefaults();

			ret.deleted	= this.deleted;
			ret.id	= this.id;
			ret.cfId	= this.cfId;
			ret.docId	= this.docId;
			// The string reference is shared with the copy. Strings are immutable, so assigning a
			// new value to either object's val leaves the other unchanged.
			ret.val	= this.val;

			return ret;
		}
	}
	#endregion

	#region infoclass ConfigInfo
	public class ConfigInfo
	{
		public bool deleted;
		public Guid id;
		public String val;

		public void SetDefaults()
		{
			deleted	= false;
			id	= Guid.Empty;
			val	= "";
		}

		public ConfigInfo GetCopy()
		{
			ConfigInfo ret = new ConfigInfo();
			ret.SetDefaults();

			ret.deleted = this.deleted;
			ret.id = this.id;
			// As in CFDataInfo, the copy shares the same immutable string, so reassigning it on
			// one object does not affect the other.
			ret.val = this.val;

			return ret;
		}
	}
	#endregion

	#region infoclass csDefSplitInfo
	public class csDefSplitInfo
	{
		public bool	deleted;
		public Guid		id;
		public Int32	spOrder;
		public Guid		accgrp;
		public Guid		csId;
		public decimal	perc;

		public void SetDefaults()
		{
			deleted	= false;
			id		= Guid.Empty;
			spOrder	= 0;
			accgrp	= Guid.Empty;
			csId	= Guid.Empty;
			perc	= 0;
		}

		public csDefSplitInfo GetCopy()
		{
			csDefSplitInfo ret = new csDefSplitInfo();
			ret.SetDefaults();

			ret.deleted	= this.deleted;
			ret.id		= this.id; 
			ret.spOrder	= this.spOrder; 
			ret.accgrp	= this.accgrp; 
			ret.csId	= this.csId; 
			// The decimal is copied by value. This copy has the same field order as SetDefaults,
			// so a newly added field must be added to both methods.
			ret.perc	= this.perc;

			return ret;
		}
	}
	#endregion

	#region infoclass cSplitInfo
	public class cSplitInfo
	{
		public Guid id;
		public bool deleted;
		public Int32 spOrder;
		public Guid asplitId;
		public Guid csId;
		public decimal Amount;

		public void SetDefaults()
		{
			id = Guid.Empty;
			deleted = false;
			spOrder = 0;
			asplitId = Guid.Empty;
			csId = Guid.Empty;
			Amount = 0;
		}

		public cSplitInfo GetCopy()
		{
			cSplitInfo ret = new cSplitInfo();
			ret.SetDefaults();

			ret.id = this.id;
			ret.deleted = this.deleted;
			ret.spOrder = this.spOrder;
			ret.asplitId = this.asplitId;
			ret.csId = this.csId;
			// Amount is a decimal and is copied exactly, with no rounding applied.
			ret.Amount = this.Amount;

			return ret;
		}
	}
	#endregion
}
