/*
 * Converts a grid's saved layout between a serialized string and an object: the horizontal-edit
 * and column-sized flags, plus one GridColumnConfig per column kept in list order. strtoobj walks
 * the tagged stream and hands each colcnf block to GridColumnConfig.dser. objtostr writes the
 * flags first and then every column block.
 */
using System.Collections.Generic;
using System.Text;

using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Engine.Controls.acEditGrid {
    public class GridConfig {
        public  bool IsHorizontalEdit;
        public bool colSized;
        public List<GridColumnConfig> colcnf;
        public GridConfig() {
            colcnf = new List<GridColumnConfig>();
            IsHorizontalEdit = true;
            colSized = false;
        }

        public static GridConfig strtoobj(string str) {
            GridConfig gcnf = new GridConfig();
            // A null or empty string gives the defaults: horizontal edit on, not sized, no
            // columns.
            if (!string.IsNullOrEmpty(str)) {
                DeSerializer dsr = new DeSerializer(str);
                while (dsr.GetNext()) {
                    if (dsr.IsBegin) {
                        switch (dsr.Tag) {
                            case "colcnf":
                                // dser reads up to this block's End, so this loop resumes at the
                                // next top-level entry.
                                gcnf.colcnf.Add(GridColumnConfig.dser(dsr));
                                break;
                        }
                    }
                    else if (dsr.IsEnd) {
                    }
                    else {
                        switch (dsr.Tag) {
                            case "IsHorizontalEdit": gcnf.IsHorizontalEdit = dsr.BoolVal; break;
                            case "colSized":
                                gcnf.colSized = dsr.BoolVal;
                                break;
                        }
                    }
                }
            }
            return gcnf;
        }
        public string objtostr() {
            Serializer sr = new Serializer();
            sr.Add("IsHorizontalEdit", IsHorizontalEdit);
            sr.Add("colSized", colSized);
            for (int i = 0; i < colcnf.Count; i++) {
                colcnf[i].ser(sr);
            }
            return sr.GetString();
        }
    }
}
