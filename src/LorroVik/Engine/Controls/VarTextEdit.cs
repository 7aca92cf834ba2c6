/*
 * Text box that treats each "{...}" span as one unsplittable token. GetVarList rescans the text
 * into VarPos ranges, and every key, caret and edit check calls it first so the ranges match the
 * current text. Arrow keys jump over whole spans. Delete and Backspace are refused when they would
 * cut into a span. Backspace just after a span's closing brace removes the whole span.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Controls
{
    class VarTextEdit : TextBox
    {
        /// <summary>
        /// Rebuilt on every call to GetVarList; other code should read it only after such a call.
        /// </summary>
        public List<VarPos> varList;

        public VarTextEdit()
        {
        }

        /// <summary>
        /// Pairs each "{" with the next "}" after it and resumes after that brace, so "ab{x}c"
        /// yields one span (from 2, len 3) and "{a{b}" yields one span (from 0, len 5); a "{" with
        /// no later "}" is skipped.
        /// </summary>
        public void GetVarList()
        {
            varList = new List<VarPos>();
            int fromPos = 0;
            while (fromPos != -1)
            {
                fromPos = Text.IndexOf("{", fromPos);
                if (fromPos != -1)
                {
                    int variableEnd = Text.IndexOf("}", fromPos + 1);
                    if (variableEnd != -1)
                    {
                        varList.Add(new VarPos(fromPos, variableEnd - fromPos + 1));
                        fromPos = variableEnd + 1;
                    }
                    else
                        fromPos = fromPos + 1;
                }
            }

        }

        /// <summary>
        /// Decides whether the Delete key may act, refusing any edit that would touch part or all
        /// of a span.
        /// </summary>
        private bool CanDelete()
        {
            GetVarList();

            // With no selection, Delete removes the character after the caret, so a caret anywhere
            // from a span's "{" up to its "}" is refused.
            if (this.SelectionLength == 0)
            {
                for (int i = 0; i < varList.Count; i++)
                    if (this.SelectionStart >= varList[i].from && this.SelectionStart < varList[i].from + varList[i].len)
                    {
                        return false;
                    }
            }
            else
            {
                // With a selection, it is refused if it starts inside a span, ends strictly inside
                // one, or covers one whole; with "ab{x}c", selecting 1..3 or 1..5 is refused,
                // while a selection ending exactly at the "{" is allowed.
                for (int i = 0; i < varList.Count; i++)
                {
                    if (this.SelectionStart >= varList[i].from && this.SelectionStart < varList[i].from + varList[i].len)
                    {
                        return false;
                    }

                    if ((this.SelectionStart + this.SelectionLength) > varList[i].from &&
                     (this.SelectionStart + this.SelectionLength) < varList[i].from + varList[i].len)
                    {
                        return false;
                    }

                    if (this.SelectionStart < varList[i].from &&
                     (this.SelectionStart + this.SelectionLength) >= varList[i].from + varList[i].len)
                    {
                        return false;
                    }

                }
            }

            return true;
        }

        /// <summary>
        /// Moves the caret one place left, but a caret inside a span or just after its "}" lands on
        /// the span's "{"; with "ab{x}c", caret 5 goes to 2.
        /// </summary>
        private void MoveLeft()
        {
            GetVarList();
            int cursorPos = 0;
            if (this.SelectionStart > 0)
            {
                cursorPos = this.SelectionStart - 1;

                for (int i = 0; i < varList.Count; i++)
                {
                    if (this.SelectionStart <= varList[i].from + varList[i].len &&
                        this.SelectionStart > varList[i].from)
                    {
                        cursorPos = varList[i].from;
                        break;
                    }
                }
            }
            this.SelectionStart = cursorPos;
            // Any selection is collapsed, so arrow keys never extend a selection.
            this.SelectionLength = 0;
        }

        /// <summary>
        /// Mirror of MoveLeft: a caret on or inside a span lands just after its "}"; with "ab{x}c",
        /// caret 2 goes to 5.
        /// </summary>
        private void MoveRight()
        {
            GetVarList();
            int cursorPos = this.Text.Length;

            if (this.SelectionStart < cursorPos)
            {
                cursorPos = this.SelectionStart + 1;

                for (int i = 0; i < varList.Count; i++)
                {
                    if (this.SelectionStart < varList[i].from + varList[i].len &&
                        this.SelectionStart >= varList[i].from)
                    {
                        cursorPos = varList[i].from + varList[i].len;
                        break;
                    }
                }
            }
            this.SelectionStart = cursorPos;
            this.SelectionLength = 0;
        }


        /// <summary>
        /// Arrow keys are always handled here, and a refused Delete is swallowed, so the base class
        /// sees only the remaining keys.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && !CanDelete())
                e.Handled = true;
            if (e.KeyCode == Keys.Left)
            {
                MoveLeft();
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Right)
            {
                MoveRight();
                e.Handled = true;
            }

            if (!e.Handled)
                base.OnKeyDown(e);
        }

        /// <summary>
        /// Leaves out base.OnKeyUp, so KeyUp handlers attached to this control are not called.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {             
        }

        /// <summary>
        /// Moves the caret to the character under the pointer, or just past it when the pointer is
        /// right of that character's left edge.
        /// </summary>
        private void textBox_MouseMove(object sender, MouseEventArgs e)
        {
            int pos = this.GetCharIndexFromPosition(e.Location);
            
            var point = this.GetPositionFromCharIndex(pos);
            if (e.Location.X > point.X)
                pos++;

            this.Select(pos, 0);
        }

        /// <summary>
        /// Leaves out the base call, so the default double-click handling is skipped and
        /// MouseDoubleClick handlers are not called.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
        }

        /// <summary>
        /// Backspace check; it performs the whole-span removal itself, then returns false so the
        /// default single-character backspace does not also run.
        /// </summary>
        private bool CanBackSpace()
        {
            GetVarList();
            if (this.SelectionLength == 0)
            {
                for (int i = 0; i < varList.Count; i++)
                {
                    // Caret just after "}": with "ab{x}c" and caret 5, the text becomes "abc" and
                    // the caret goes to 2. Setting Text raises OnTextChanged and rebuilds varList,
                    // which is why the method returns at once.
                    if (this.SelectionStart == varList[i].from + varList[i].len)
                    {
                        int start = varList[i].from;

                        this.Text = this.Text.Substring(0, varList[i].from) + this.Text.Substring(varList[i].from + varList[i].len);

                        this.SelectionStart = start;
                        this.SelectionLength = 0;
                        return false;
                    }

                    // Caret strictly inside a span is refused; a caret on the "{" is allowed,
                    // since Backspace then removes the character before the span.
                    if (this.SelectionStart > varList[i].from && this.SelectionStart < varList[i].from + varList[i].len)
                    {
                        return false;
                    }
                }
            }
            else
            {
                for (int i = 0; i < varList.Count; i++)
                {
                    if (this.SelectionStart >= varList[i].from && this.SelectionStart < varList[i].from + varList[i].len)
                    {
                        return false;
                    }

                    if ((this.SelectionStart + this.SelectionLength) > varList[i].from &&
                     (this.SelectionStart + this.SelectionLength) < varList[i].from + varList[i].len)
                    {
                        return false;
                    }

                    if (this.SelectionStart < varList[i].from &&
                     (this.SelectionStart + this.SelectionLength) >= varList[i].from + varList[i].len)
                    {
                        return false;
                    }

                }
            }

            return true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Character code 8 is the backspace character.
            if (e.KeyChar == 8 && !CanBackSpace())
                e.Handled = true;            

            if (!e.Handled)
                base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // The span list is refreshed before TextChanged is raised, so subscribers see ranges
            // that match the new text.
            GetVarList();
            base.OnTextChanged(e);
        }

        /// <summary>
        /// One span: from is the index of "{", and len counts both braces.
        /// </summary>
        public class VarPos
        {
            public int from;
            public int len;

            public VarPos(int from, int len)
            {
                this.from = from;
                this.len = len;
            }
        }

    }

}
