/*
 * A dialog that builds one input field for each described item, prefills it from the values
 * dictionary, and on ReadData writes each field's value back into that same dictionary.
 */
using System.Collections.Generic;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.Engine.AQScript;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.UI.dialogs.accept
{
	public partial class frmAcceptFields : af
	{
		Dictionary<string, object> values;
		AcceptItemBase[] fields;

		public frmAcceptFields(string title, Dictionary<string, object> values, AcceptItemBase[] fields)
		{
			InitializeComponent();
			Text = title;
			this.values = values;
			this.fields = fields;

			// auto align
			foreach (AcceptItemBase fieldInfo in fields)
			{
				BaseField field = GetField(fieldInfo);

				if (field != null)
				{
					// The key is "@" plus the name without a leading '*', so "*qty" becomes
					// "@qty". The name must be non-empty, since its first character is read.
					field.aqStrID = "@" + (fieldInfo.name[0] == '*' ? fieldInfo.name.Substring(1) : fieldInfo.name);
					field.IsFieldRequired = false;
					
					field.Width = vericalPanel.ClientSize.Width - 20;

					if (values.ContainsKey(field.aqStrID) && values[field.aqStrID] != null)
					{
						field.SetValue(values[field.aqStrID]);
					}

					vericalPanel.Controls.Add(field);
				}
			}
		}

		/// <summary>
		/// Only ai_int items get a control; for any other type this returns null and the
		/// constructor skips the item.
		/// </summary>
		private BaseField GetField(AcceptItemBase fieldInfo)
		{
			switch (fieldInfo.type)
			{
				case AcceptItemType.ai_int:
					return new AqInteger();
			}
			return null;
		}

		public override void ReadData()
		{
			foreach (BaseField field in GetFields(this))
			{
				values[field.aqStrID] = field.GetValue();
			}
		}
	}
}
