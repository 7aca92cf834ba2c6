/*
 * Members have no explicit values, so each takes its position counting from 0 (CT_STRING is 0,
 * CT_INT 1); adding or moving a member changes the number of every member after it.
 */
namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// How a grid or browser column shows and edits its values.
    /// </summary>
    public enum ColumnType
    {
        CT_STRING,
        CT_INT,
        CT_SAMT,
        CT_UAMT,
        CT_RATE,
        CT_SQTY,
        CT_UQTY,
        CT_SQTY_NULBL,
        CT_FRACT,
        CT_DATE,
        CT_DATETIME,
        CT_TIME,
        CT_DURATION,
        CT_MONTH_END,
        CT_DRANGE,
        CT_DRANGE_MONTH,
        CT_CHECKBOX,
        CT_FLAG,
        CT_GUID,
        CT_MIXED,
        CT_ACCOUNT,
        CT_GROUP,
        CT_ITEM,
        CT_ITEM_GRP,
        CT_GODOWN,
        CT_COSTCENTER,
        CT_USER,
        CT_VOUTYPE,
        CT_CUSVTYPE,
        CT_TAX_CALC,
        CT_TAX_GROUP,
        CT_REMLFA,
    }
}
