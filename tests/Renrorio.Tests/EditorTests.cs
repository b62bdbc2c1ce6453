/*
 * xUnit tests that drive the ladder editor through its own event handlers. Each EditorTests case
 * gets the shared main window, opens a fresh ladder project and closes it again in Dispose.
 * Helpers turn a column and rung into scaled mouse coordinates and replay move, down and up events
 * on the editor. They also press toolbox buttons, answer the element dialog that opens, and type
 * tags into tag pickers, picking a data type when a new tag needs one. The tests then read the
 * placed cell's specific data, the tag dictionary, the error list or the selection, some of it
 * through reflection on non-public fields; TagPickerRuleTests checks the tag picker's validation
 * rules directly on a small tag dictionary, without any window.
 */
namespace Renrorio.Tests
{
    using System;
    using System.Collections;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>Editing jobs on a new ladder project: place from the toolbox, edit, tags, find, calculator, errors.</summary>
    [Collection("Program")]
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// The main window comes from the shared MainWindow fixture; the "Program" collection makes
        /// xUnit run these tests one after another rather than in parallel.
        /// </summary>
        private readonly Form1 form;
        /// <summary>
        /// The ladder editor of the project made in the constructor; all cell, rung and tag
        /// assertions read its fields.
        /// </summary>
        private readonly Form2 editor;

        public EditorTests(MainWindow main)
        {
            form = main.Form;
            // Each test starts from a new ladder project, so cells and tags placed by one test
            // don't reach the next.
            User.NewProject(form, "edit", "rbLadder");
            editor = form.ladderProject;
        }

        public void Dispose()
        {
            // Closing the editor and pumping pending messages lets the close finish before the
            // next test creates its project.
            editor.Close();
            Application.DoEvents();
        }

        private static T Field<T>(object target, string name)
        {
            // Looks up an instance field of the target's runtime type, public or not, and casts it
            // to T; a wrong name makes GetField return null so GetValue throws
            // NullReferenceException, and a wrong T throws InvalidCastException.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Mouse coordinates of a ladder cell in the first row of a rung (column and rung from 1).</summary>
        private MouseEventArgs At(int column, int rung)
        {
            // Sums the row counts of the rungs above, so y lands in the first row of the requested
            // rung; with rows per rung 1, 2, 1 and rung 3, row is 1 + 2 = 3.
            int row = editor.alRowsInRungs.Cast<int>().Take(rung - 1).Sum();
            // Column 3 gives the two label widths plus 2 * 198 + 99 = 495; rung 3 in the example
            // above gives y = iColumnLabelHeight + 3 * 120 + 60.
            int x = ProgramSettings.getRungLabelWidth(Form2.ProjectType.LadderLogic) + ProgramSettings.iRowLabelWidth + (column - 1) * 198 + 99;
            int y = ProgramSettings.iColumnLabelHeight + row * 120 + 60;
            // Both coordinates are multiplied by the form's scale and truncated to int, so the
            // event points where the scaled drawing puts the cell.
            return new MouseEventArgs(MouseButtons.Left, 1, (int)(x * form.fScale), (int)(y * form.fScale), 0);
        }

        private void Move(MouseEventArgs at)
        {
            // A move event carrying no button and zero clicks; Click and ClickOpeningDialog send
            // it before pressing, so the editor sees the pointer over the cell as it would with a
            // real mouse.
            User.Call(editor, "Form2_MouseMove", editor, new MouseEventArgs(MouseButtons.None, 0, at.X, at.Y, 0));
        }

        /// <summary>Moves the mouse over a cell and clicks it, as Form2's mouse handlers get it.</summary>
        private void Click(MouseEventArgs at)
        {
            Move(at);
            // Down then up, in that order, with the left button, click count and position taken
            // from at.
            User.Call(editor, "Form2_MouseDown", editor, at);
            User.Call(editor, "Form2_MouseUp", editor, at);
        }

        /// <summary>A real click on a cell after a toolbox button: the element's dialog opens on MouseDown and takes the MouseUp.</summary>
        private void ClickOpeningDialog<TDialog>(string toolButton, MouseEventArgs at, Action<TDialog> answer) where TDialog : Form
        {
            // The toolbox button is pressed through its MouseDown handler only, with a left press
            // sent at 0, 0 on the form.
            User.Call(form, toolButton + "_MouseDown", form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // The MouseDown on the cell opens the element's dialog, which answer receives; no
            // MouseUp is sent, so a later Move stands for the pointer going on after the dialog
            // has closed.
            User.Answer(answer, () =>
            {
                Move(at);
                User.Call(editor, "Form2_MouseDown", editor, at);
            });
        }

        /// <summary>Presses a toolbox button and clicks the cell; the element's dialog is answered by answer.</summary>
        private cell Place<TDialog>(string toolButton, cell.types type, MouseEventArgs at, Action<TDialog> answer) where TDialog : Form
        {
            User.Call(form, toolButton + "_MouseDown", form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // Here the whole click runs, and answer handles the dialog that the click opens.
            User.Answer(answer, () => Click(at));
            // Single requires exactly one cell of that type in the editor afterwards, so a
            // cancelled dialog or a second element of the same type makes it throw.
            return editor.alCells.Cast<cell>().Single(c => c.CellType == type);
        }

        /// <summary>Types a tag into a tag picker, which the dialog shows, and tabs on, which confirms it; a new tag of several possible types is made as dtNew.</summary>
        private static void Type(Form dialog, string picker, string text, string dtNew = null)
        {
            tagPicker tp = User.Find<tagPicker>(dialog, picker);
            // Fails the test if the picker is drawn outside the dialog, before any text is typed.
            Shown(dialog, tp);
            // The combo box gets the focus before its text is set, so the later tab is a real
            // focus change away from it.
            tp.cb.Focus();
            tp.cb.Text = text;
            // SelectNextControl moves forward through tab stops, nested controls included,
            // wrapping at the end; leaving the combo box is what confirms the typed tag.
            Action tab = () => dialog.SelectNextControl(tp.cb, true, true, true, true);
            if (dtNew == null)
            {
                tab();
            }
            else
            {
                // For a tag that doesn't exist yet, leaving the picker opens selectDataType;
                // answer clicks the button named by dtNew, such as bnBit or bnFloat, on that
                // dialog.
                User.Answer<selectDataType>(d => Field<ToolStripButton>(d, dtNew).PerformClick(), tab);
            }
        }

        /// <summary>The control must be drawn inside its dialog.</summary>
        private static void Shown(Form dialog, Control control)
        {
            // The control's client area is turned into screen coordinates and back into the
            // dialog's, so nested parents count; any part outside the dialog's client area fails.
            Assert.True(dialog.ClientRectangle.Contains(dialog.RectangleToClient(control.RectangleToScreen(control.ClientRectangle))), control.Name + " is outside the dialog");
        }

        /// <summary>Clicks OK, which takes the focus first as a mouse click does; the dialog must take it and close.</summary>
        private static void Accept(Form dialog)
        {
            // Focusing OK first moves the focus out of the last tag picker, so its leave handling
            // runs before the click.
            User.Find<Button>(dialog, "bnOK").Focus();
            User.ClickOK(dialog);
            // A dialog that rejects its input stays visible, which fails the test with this
            // message.
            Assert.False(dialog.Visible, "OK refused");
        }

        private cell PlaceContact(string tag)
        {
            // A normally open contact in column 2 of rung 1 with a new bit tag; the dialog is
            // closed with ClickOK alone, without Accept's focus step.
            return Place<compare>("buttonContactNO", cell.types.NO, At(2, 1), d =>
            {
                Type(d, "tagPicker1", tag, "bnBit");
                User.ClickOK(d);
            });
        }

        private cell PlaceTimer(string tag)
        {
            // A timer in column 3 of rung 1, next to where PlaceContact puts the contact; its tag
            // is typed without dtNew, so no data type is picked for it.
            return Place<Renrorio.Timer>("buttonTimer", cell.types.coilTimer, At(3, 1), d =>
            {
                Type(d, "tpTimerValue", tag);
                // rbReset is checked directly; the first test expects this to give the Reset timer
                // command.
                User.Find<RadioButton>(d, "rbReset").Checked = true;
                User.ClickOK(d);
            });
        }

        [Fact]
        public void TimerFromToolboxIsPlacedWithItsSettings()
        {
            cell timer = PlaceTimer("t1");

            Assert.Equal(cell.types.coilTimer, timer.CellType);
            var data = (TimerData)timer.specific;
            Assert.Equal(TimerData.TimerCommand.Reset, data.myTimerCommand);
            Assert.Equal("t1", data.eKeyTimer.sAddress);
            // No type dialog was answered for t1, yet the local tag dictionary must hold it as a
            // 32-bit integer.
            Assert.Equal(dataTypes._i32, editor.dictTagsSoftwareLocal.dict["t1"].dataType);
        }

        [Fact]
        public void ElementPlacedWithOkStaysAndCancelledOneIsPlacedAgainWhereClicked()
        {
            Action<Renrorio.Timer> ok = d =>
            {
                Type(d, "tpTimerValue", "t1");
                User.ClickOK(d);
            };
            // The timer dialog is answered while the MouseDown is still being handled, so the
            // editor gets no MouseUp for this click.
            ClickOpeningDialog("buttonTimer", At(3, 1), ok);
            Move(At(2, 2)); // the pointer goes on once the dialog has closed
            // The pointer moving to rung 2 after the dialog closed must not carry the placed timer
            // along: it stays in rung 1.
            Assert.Equal(1, editor.alCells.Cast<cell>().Single(c => c.CellType == cell.types.coilTimer).iRung);

            // Cancel (its button off the editor: no move follows), then the toolbox and the very point of that click again
            ClickOpeningDialog<Renrorio.Timer>("buttonTimer", At(3, 2), d => User.Find<Button>(d, "bnCancel").PerformClick());
            // The repeated press and click at the same point of rung 2 is answered with OK this
            // time.
            ClickOpeningDialog("buttonTimer", At(3, 2), ok);

            // Exactly two timers must exist, one per rung; sorting the rungs keeps the check
            // independent of the cells' order in alCells.
            Assert.Equal(new[] { 1, 2 }, editor.alCells.Cast<cell>().Where(c => c.CellType == cell.types.coilTimer).Select(c => c.iRung).OrderBy(r => r));
        }

        [Fact]
        public void PidFromToolboxIsPlacedWithItsSettings()
        {
            cell pid = Place<PID>("buttonPID", cell.types.coilPID, At(3, 1), d =>
            {
                // Output and process variable are new tags made as floats; the remaining pickers
                // take numbers, so no type dialog follows them.
                Type(d, "tpOutput", "heatA", "bnFloat");
                Type(d, "tpProcessVariable", "tempA", "bnFloat");
                Type(d, "tpSetPoint", "75.5");
                Type(d, "tpInputMax", "200");
                Type(d, "tpProportional", "2");
                Type(d, "tpIntegral", "0.5");
                Type(d, "tpDerivative", "0.1");
                User.Find<NumericUpDown>(d, "nudSampleRate").Value = 250;
                CheckBox freeze = User.Find<CheckBox>(d, "cbFreezeBias");
                Shown(d, freeze);
                freeze.Checked = true;
                Accept(d);
            });

            Assert.Equal(cell.types.coilPID, pid.CellType);
            var data = (PIDData)pid.specific;
            // The test never touches the PID type, so startContinue is what the dialog stores when
            // that choice is left alone.
            Assert.Equal(PIDData.PIDType.startContinue, data.myPIDType);
            // The seven element addresses are compared in the order the pickers were filled.
            Assert.Equal(new[] { "heatA", "tempA", "75.5", "200", "2", "0.5", "0.1" },
                new[] { data.eKeyOutput, data.eKeyProcessVariable, data.eKeySetPoint, data.eKeyInputMax, data.eKeyProportional, data.eKeyIntegral, data.eKeyDerivative }.Select(e => e.sAddress));
            Assert.Equal(250, data.iSampleRate);
            Assert.True(data.bFreezeBias);
            Assert.Equal(dataTypes._float, editor.dictTagsSoftwareLocal.dict["heatA"].dataType);
        }

        [Fact]
        public void PwmFromToolboxIsPlacedWithItsSettings()
        {
            cell pwm = Place<PWM>("buttonPWM", cell.types.PWM, At(3, 1), d =>
            {
                // Start is chosen and continuous switched off before the tags are typed.
                User.Find<RadioButton>(d, "rbStart").Checked = true;
                User.Find<CheckBox>(d, "cbContinuous").Checked = false;
                Type(d, "tpOutput", "pwmA");
                Type(d, "tpOnTime", "250");
                Type(d, "tpNumOfPulses", "10");
                Accept(d);
            });

            // The PWM data's element fields are read by name through Field, each giving its
            // address in the order the pickers were filled.
            Assert.Equal(new[] { "pwmA", "250", "10" }, new[] { "eOutput", "eOnTime", "eNumOfPulses" }.Select(e => Field<Element>(pwm.specific, e).sAddress));
        }

        [Fact]
        public void CopyFromToolboxIsPlacedWithItsRows()
        {
            cell copy = Place<Renrorio.Copy>("buttonCopy", cell.types.coilCopy, At(3, 1), d =>
            {
                // cntA, cntB, cntC and cntD are new and made as 32-bit integers; row 2 copies the
                // constant 42, and row 3 reads cntB, made in row 1, so its picker needs no type.
                Type(d, "tpFrom1", "cntA", "bnI32");
                Type(d, "tpTo1", "cntB", "bnI32");
                Type(d, "tpFrom2", "42");
                Type(d, "tpTo2", "cntC", "bnI32");
                Type(d, "tpFrom3", "cntB");
                Type(d, "tpTo3", "cntD", "bnI32");
                Accept(d);
            });

            var data = (CopyData)copy.specific;
            // Take(3) limits the check to the three rows that were filled.
            Assert.Equal(new[] { "cntA", "42", "cntB" }, data.alElementSource.Cast<Element>().Select(e => e.sAddress).Take(3));
            Assert.Equal(new[] { "cntB", "cntC", "cntD" }, data.alElementDestination.Cast<Element>().Select(e => e.sAddress).Take(3));
        }

        [Fact]
        public void StatisticsOverMultipleInputsShowsAndKeepsTheInputsAfterTheFirst()
        {
            cell statistics = Place<Statistics>("buttonStatistics", cell.types.coilStatistics, At(3, 1), d =>
            {
                // Choosing multiple inputs comes first, so tpInput2 is drawn inside the dialog
                // when Type checks and fills it.
                User.Find<RadioButton>(d, "rbMultiple").PerformClick();
                Type(d, "tpInput1", "inA", "bnUnsignedI16");
                Type(d, "tpInput2", "inB", "bnUnsignedI16");
                Type(d, "tpAverage", "avg", "bnUnsignedI16");
                Accept(d);
            });

            // alInputElements is read through reflection; it must list inA then inB, so the second
            // input survives OK.
            Assert.Equal(new[] { "inA", "inB" }, Field<ArrayList>(statistics.specific, "alInputElements").Cast<Element>().Select(e => e.sAddress));
            Assert.Equal("avg", Field<Element>(statistics.specific, "eAverage").sAddress);
        }

        [Fact]
        public void MotionOutFromToolboxIsPlacedWithItsTransition()
        {
            cell motion = Place<MotionOut>("buttonMotionOut", cell.types.motionOut, At(3, 1), d =>
            {
                Type(d, "tpStepperLocation", "posA");
                Type(d, "tpMoveTo", "1000");
                Type(d, "tpAcceleration", "50");
                // Storing the transition location is switched on before the three transition
                // pickers are typed.
                User.Find<CheckBox>(d, "cbStoreLocation").Checked = true;
                Type(d, "tpTransitionDigitalInput", "homeA");
                Type(d, "tpTransitionLocation", "posB");
                Type(d, "tpTransitionDetectedBit", "seenA");
                Accept(d);
            });

            var data = (MotionOutData)motion.specific;
            Assert.True(data.bStoreLocationOfTransition);
            Assert.Equal(new[] { "posA", "homeA", "posB", "seenA" },
                new[] { data.eStepperLocation, data.eTransitionDigitalInput, data.eTransitionLocation, data.eTransitionDetectedBit }.Select(e => e.sAddress));
        }

        [Fact]
        public void CompareFromToolboxIsPlacedWithBothOperands()
        {
            cell equal = Place<compare>("buttonEqual", cell.types.Equal, At(2, 1), d =>
            {
                Type(d, "tagPicker1", "levelA", "bnI32");
                Type(d, "tagPicker2", "limitA", "bnI32");
                Accept(d);
            });

            // The compare keeps its two operands in a ConnectionDouble, the first picker in
            // eAddress1 and the second in eAddress2.
            var data = (ConnectionDouble)equal.specific;
            Assert.Equal("levelA", data.eAddress1.sAddress);
            Assert.Equal("limitA", data.eAddress2.sAddress);
        }

        [Fact]
        public void ContactIsCopiedPastedDeletedAndUndone()
        {
            cell contact = PlaceContact("b1");
            // third looks the cell up anew at each call, so every assertion sees whatever cell
            // sits at rung 1, row 1, column 3 at that moment.
            Func<cell> third = () => editor.alCells.Cast<cell>().Single(c => c.iRung == 1 && c.iRow == 1 && c.iColumn == 3);

            Click(At(2, 1));
            Assert.Same(contact, editor.cellSelected);
            // A column is inserted after the selected contact's column, giving column 3 of rung 1
            // as the paste target.
            Field<ToolStripMenuItem>(editor, "itemColumnInsertAfter").PerformClick();
            Click(At(2, 1));
            Field<ToolStripMenuItem>(editor, "itemCopy").PerformClick();
            // After Copy, a single click on column 3 pastes: a normally open contact with the same
            // tag must appear there.
            Click(At(3, 1));
            Assert.Equal(cell.types.NO, third().CellType);
            Assert.Equal("b1", ((ConnectionSingle)third().specific).eAddress1.sAddress);

            Click(At(3, 1));
            // Delete turns the pasted contact back into a horizontal blank instead of removing the
            // cell.
            Field<ToolStripMenuItem>(editor, "itemDelete").PerformClick();
            Assert.Equal(cell.types.blankHorizontal, third().CellType);

            // The main form's undo must bring the deleted contact back in that cell.
            User.MenuItem(form, "undoToolStripMenuItem1").PerformClick();
            Assert.Equal(cell.types.NO, third().CellType);
        }

        [Fact]
        public void RungIsInsertedAndDeletedFromTheRightClickMenu()
        {
            PlaceContact("b1");
            // Rung count before the insert; alRowsInRungs has one entry per rung, as At relies on.
            int rungs = editor.alRowsInRungs.Count;

            Click(At(2, 1));
            // Inserting a rung above the selected contact pushes it down to rung 2.
            Field<ToolStripMenuItem>(editor, "itemRungInsertAbove").PerformClick();
            Assert.Equal(rungs + 1, editor.alRowsInRungs.Count);
            cell contact = editor.alCells.Cast<cell>().Single(c => c.CellType == cell.types.NO);
            Assert.Equal(2, contact.iRung);

            Click(At(2, 2));
            Assert.Same(contact, editor.cellSelected);
            Field<ToolStripMenuItem>(editor, "itemRungDelete").PerformClick();
            // the inserted rung is now empty and last, and one empty rung is kept at the end
            Assert.Equal(rungs - 1, editor.alRowsInRungs.Count);
            Assert.DoesNotContain(editor.alCells.Cast<cell>(), c => c.CellType == cell.types.NO);
        }

        [Fact]
        public void TagRenamedInTagsWindowIsRenamedInTheProgram()
        {
            cell timer = PlaceTimer("t1");

            // The toolbar's addresses button opens the tags window, which the lambda answers.
            User.Answer<Addresses>(d =>
            {
                // Showing the 32-bit integer tags puts t1 in the first grid row, where the rename
                // is typed.
                Field<ToolStripButton>(d.ucAddress1, "bnI32").PerformClick();
                DataGridView grid = d.ucAddress1.dataGridView1;
                grid.CurrentCell = grid["TagName", 0];
                Assert.Equal("t1", grid.CurrentCell.Value);
                // The new name goes into the cell's editing control and is committed with EndEdit
                // before OK, as a user edit would be.
                grid.BeginEdit(true);
                grid.EditingControl.Text = "pumpTime";
                grid.EndEdit();
                User.ClickOK(d);
            }, () => Field<ToolStripButton>(form, "tsbAddresses").PerformClick());

            // The rename must reach the timer placed before the window opened, and the dictionary
            // must hold the new key in place of the old one.
            Assert.Equal("pumpTime", ((TimerData)timer.specific).eKeyTimer.sAddress);
            Assert.True(editor.dictTagsSoftwareLocal.dict.ContainsKey("pumpTime"));
            Assert.False(editor.dictTagsSoftwareLocal.dict.ContainsKey("t1"));
        }

        [Fact]
        public void FindSelectsTheCellUsingTheTag()
        {
            PlaceContact("b1");
            cell timer = PlaceTimer("t1");

            Field<ToolStripButton>(form, "tsbFind").PerformClick();
            // The Find window is taken from newFind on the main form once the toolbar button has
            // opened it.
            Find find = form.newFind;
            try
            {
                User.Find<ComboBox>(find, "cbFind").Text = "t1";
                // Next acts on MouseUp, so that handler is called directly with a left click.
                User.Call(find, "bnNext_MouseUp", find.bnNext, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Assert.Equal(timer.iColumn, editor.cellSelected.iColumn);
                Assert.Equal(cell.types.coilTimer, editor.cellSelected.CellType);

                // An empty cell replaces the selection, so the Previous search below starts with
                // nothing selected.
                editor.cellSelected = new cell();
                User.Find<ComboBox>(find, "cbFind").Text = "absent";
                bool told = false;
                // The last argument picks the modal form among those that open; the box is closed
                // after noting that it appeared.
                User.Answer<Form>(box => { told = true; box.Close(); },
                    () => User.Call(find, "bnPrevious_MouseUp", find.bnPrevious, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)), f => f.Modal);
                Assert.True(told, "Previous with nothing selected says nothing of the absent tag");
            }
            finally
            {
                // Find is a separate window, so it is closed even when an assertion fails.
                find.Close();
            }
        }

        [Fact]
        public void CalculatorReportsAnInvalidFormulaAndPlacesAValidOne()
        {
            cell calc = Place<CalculatorSimple>("buttonMath", cell.types.coilCalc, At(3, 1), d =>
            {
                Type(d, "tpStoreResultsIn", "sum", "bnI32");
                // The calculator buttons build 1+2+, which ends with an operator, and lbErrors
                // must list that at once.
                foreach (string key in new[] { "button1", "buttonPlu", "button2", "buttonPlu" })
                {
                    User.Find<Button>(d, key).PerformClick();
                }
                ListBox errors = User.Find<ListBox>(d, "lbErrors");
                Assert.Contains("Cannot end with Operator", errors.Items.Cast<string>());
                User.ClickOK(d);
                // OK is refused while an error is listed, so the dialog stays open.
                Assert.True(d.Visible);

                // Adding 3 completes 1+2+3, which clears the error list, after which OK is
                // accepted.
                User.Find<Button>(d, "button3").PerformClick();
                Assert.Empty(errors.Items);
                User.ClickOK(d);
            });

            Assert.Equal(cell.types.coilCalc, calc.CellType);
            var data = (CalcData)calc.specific;
            Assert.Equal("sum", data.eStoreIn.sAddress);
            // Math element addresses are joined and spaces removed, so the check holds whatever
            // spacing each address carries.
            Assert.Equal("1+2+3", string.Concat(data.alElementMath.Cast<Element>().Select(e => e.sAddress)).Replace(" ", ""));
        }

        [Fact]
        public void RungWithoutCoilIsListedAsErrorUntilAFunctionEndsIt()
        {
            PlaceContact("b1");
            // A rung holding only the contact counts as one error, shown on the errors button and
            // in the errors table.
            Assert.Equal("1 Errors", form.buttonErrors.Text);
            Assert.Contains(form.dtErrorsWarnings.Rows.Cast<System.Data.DataRow>(), r => (string)r["Description"] == "Rung needs a Coil or Function.");

            // The timer goes into column 3 of the same rung, ending it with a function and
            // clearing the error.
            PlaceTimer("t1");
            Assert.Equal("0 Errors", form.buttonErrors.Text);
        }

        [Fact]
        public void DoubleClickOnRungWithoutCoilErrorSelectsThatRungsCell()
        {
            PlaceContact("b1");
            // A normally closed contact alone in rung 2 gives a second rung without a coil.
            Place<compare>("buttonContactNC", cell.types.NC, At(2, 2), d =>
            {
                Type(d, "tagPicker1", "b2", "bnBit");
                User.ClickOK(d);
            });
            Assert.Equal("2 Errors", form.buttonErrors.Text);

            var selected = new ArrayList();
            for (int i = 0; i < 2; i++)
            {
                // Double-clicks error rows 0 and 1 in turn, as the errors grid's handler receives
                // them.
                User.Call(form, "gridErrorsWarnings_CellMouseDoubleClick", form, new DataGridViewCellMouseEventArgs(0, i, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                // Each double-click must select a no-op cell in a rung; the rungs are gathered and
                // sorted, so the order of the rows is not assumed.
                Assert.Equal(cell.types.noop, editor.cellSelected.CellType);
                selected.Add(editor.cellSelected.iRung);
            }
            Assert.Equal(new[] { 1, 2 }, selected.Cast<int>().OrderBy(r => r));
        }

        [Fact]
        public void ExistingTagCorrectedWithBackSpaceIsTakenWhenItsTagBoxIsLeft()
        {
            PlaceContact("start1");
            cell contact = Place<compare>("buttonContactNC", cell.types.NC, At(2, 2), d =>
            {
                tagPicker tp = User.Find<tagPicker>(d, "tagPicker1");
                tp.cb.Focus();
                // Mono suggests "start1" after "s"; End, "x" and BackSpace leave "start1", and Mono raises no TextChanged for the BackSpace
                var box = (Control)typeof(ComboBox).GetField("textbox_ctrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tp.cb);
                // Each key is sent as key down, a character message and key up; the character is
                // lowercased, so S gives "s", while End (0x23) types no character and gets no
                // character message.
                foreach (int key in new[] { 'S', 0x23, 'X', 8 })
                {
                    Key(box, 0x100, key);
                    if (key != 0x23)
                    {
                        Key(box, 0x102, char.ToLower((char)key));
                    }
                    Key(box, 0x101, key);
                }
                Assert.Equal("start1", tp.cb.Text);
                // Leaving the picker takes the corrected text before OK is clicked.
                d.SelectNextControl(tp.cb, true, true, true, true);
                Accept(d);
            });
            Assert.Equal("start1", ((ConnectionSingle)contact.specific).eAddress1.sAddress);
            // Exactly one tag key may begin with start1, so no second tag was made from the text
            // typed on the way.
            Assert.Single(editor.dictTagsSoftwareLocal.dict.Keys, k => k.StartsWith("start1"));
        }

        /// <summary>A key message (WM_KEYDOWN, WM_CHAR, WM_KEYUP) as the window system hands it to a text box.</summary>
        private static void Key(Control box, int message, int key)
        {
            // The message goes to the box's own window procedure with the key as wParam and a zero
            // lParam; pumping messages afterwards lets any suggestion or text change finish before
            // the next key.
            User.Call(box, "WndProc", Message.Create(box.Handle, message, (IntPtr)key, IntPtr.Zero));
            Application.DoEvents();
        }

        [Fact]
        public void TimerCompareIsCheckedAgainstTheTypesItsDialogAllows()
        {
            // Two tags go straight into the local dictionary: fl as a float register and tv as a
            // 32-bit integer register.
            editor.dictTagsSoftwareLocal.dict.Add("fl", new connection { dataType = dataTypes._float, dataSource = dataSources.register });
            editor.dictTagsSoftwareLocal.dict.Add("tv", new connection { dataType = dataTypes._i32, dataSource = dataSources.register });
            Func<string, string> check = timerValue =>
            {
                // TimerCompareData is created by its type name through reflection, and its fields
                // are set through Field.
                object data = Activator.CreateInstance(typeof(cell).Assembly.GetType("Renrorio.TimerCompareData"));
                Field<Element>(data, "eKeyTimerValue").sAddress = timerValue;
                Field<Element>(data, "eKeyDuration").sAddress = "5";
                // A single TimerCompare cell at rung 1, row 1, column 2 is checked in its own
                // list, apart from the editor's cells.
                var cells = new ArrayList { new cell { CellType = cell.types.TimerCompare, iRung = 1, iRow = 1, iColumn = 2, specific = data } };
                var warnings = new ArrayList();
                // The check runs on a copy of the tag dictionary made by
                // transferDictConnsDataOnly, passed by reference along with a fresh warnings list.
                dictionaryConnections dict = connection.transferDictConnsDataOnly(editor.dictTagsSoftwareLocal);
                ElementValidChecks.checkAllCellsForElementErrors(cells, ref dict, ref warnings, editor);
                // The result is the error text stored on the timer-value element; an empty string
                // means it was accepted.
                return Field<Element>(data, "eKeyTimerValue").sError;
            };

            // A 32-bit integer tag passes, while a float tag and the constant 7 each get an error.
            Assert.Equal("", check("tv"));
            Assert.NotEqual("", check("fl"));
            Assert.NotEqual("", check("7"));
        }

        [Fact]
        public void TagsWindowOpenedWithDeleteShowsDeleteAndItCloses()
        {
            // The picker data allows 32-bit integers only, and the window gets an empty tag
            // dictionary.
            var tpd = new tagPickerData { vtElement = new ValidTypes { allowI32 = true } };
            using (var addresses = new Addresses(new dictionaryConnections(), ref tpd, true, true, true, true, false, null, form))
            {
                User.Answer<Addresses>(d =>
                {
                    // bnDelete must be visible in this window, and clicking it must hide the
                    // dialog, which ends ShowDialog.
                    Button delete = User.Find<Button>(d, "bnDelete");
                    Assert.True(delete.Visible);
                    delete.PerformClick();
                    Assert.False(d.Visible);
                }, () => addresses.ShowDialog());
            }
        }
    }

    /// <summary>The rules a tag picker applies to what is typed in it.</summary>
    public class TagPickerRuleTests
    {
        /// <summary>
        /// Each row gives the typed text, the expected address error and the expected index error.
        /// With count as a 32-bit integer, flag as a bit and only 32-bit integers and new tags
        /// allowed, pump1 is a new tag, flag a wrong type and count[i] an index on a non-array,
        /// while abcdefghijklmnopq has 17 characters and is too long.
        /// </summary>
        [Theory]
        [InlineData("pump1", ValidTypes.myErrors.newTag, ValidTypes.myErrors.noError)]
        [InlineData("count", ValidTypes.myErrors.noError, ValidTypes.myErrors.noError)]
        [InlineData("", ValidTypes.myErrors.blank, ValidTypes.myErrors.noError)]
        [InlineData("1pump", ValidTypes.myErrors.name, ValidTypes.myErrors.noError)]
        [InlineData("pu-mp", ValidTypes.myErrors.containsIllegalSymbol, ValidTypes.myErrors.noError)]
        [InlineData("abcdefghijklmnopq", ValidTypes.myErrors.addressTooLong, ValidTypes.myErrors.noError)]
        [InlineData("VE_pump", ValidTypes.myErrors.containsReservedPrefix, ValidTypes.myErrors.noError)]
        [InlineData("flag", ValidTypes.myErrors.type, ValidTypes.myErrors.noError)]
        [InlineData("count[i]", ValidTypes.myErrors.typeNotArrayButIsBeingIndexed, ValidTypes.myErrors.noError)]
        [InlineData("count[i", ValidTypes.myErrors.bracketCloseMissing, ValidTypes.myErrors.noError)]
        public void TypedTagIsJudged(string typed, ValidTypes.myErrors address, ValidTypes.myErrors index)
        {
            var dict = new dictionaryConnections();
            dict.dict.Add("count", new connection { dataType = dataTypes._i32, dataSource = dataSources.register });
            dict.dict.Add("flag", new connection { dataType = dataTypes._bit, dataSource = dataSources.register });
            dict.dict.Add("i", new connection { dataType = dataTypes._ui16, dataSource = dataSources.register });
            var tpd = new tagPickerData { vtElement = new ValidTypes { allowI32 = true, allowNewTags = true, allowedDataCategories = ValidTypes.dataCategories.all } };

            // The verdict is written into tpd's errorAddress and errorIndex, which the assertions
            // read afterwards.
            ValidTypes.getAddressChangeValid(ref tpd, typed, dict, false, false);

            Assert.Equal(address, tpd.errorAddress);
            Assert.Equal(index, tpd.errorIndex);
        }
    }
}
