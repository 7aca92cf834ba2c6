/*
 * Modal editor for a single free-text note: SetValues fills the box from the note passed in, and
 * ReadData writes the trimmed text back to the public note field for the caller.
 */
using System;
using System.Windows.Forms;

using GARTEVEX.Core;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;

using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;
namespace Gartevex.LorroVik.Forms.Reminder
{
    public partial class frmNote : af
    {
        public string note;
        public frmNote(string note)
        {
            this.note = note;
            InitializeComponent();
        }
        protected override void SetValues()
        {
            fldNote.Set(note);
        }
        public override void ReadData()
        {
            note = fldNote.Get().Trim();
        }
    }
}
