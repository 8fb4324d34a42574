/*
 * Exercises the keyframing pane by calling the main window's toolbar and timeline handlers
 * directly with constructed event arguments. Click routes a toolbar key through the same ToolClick
 * handler a real click reaches. ShowTab switches between the beams tab at index 0 and the objects
 * tab at index 1. InsertCue pairs the insert tool with a synthetic mouse-down on a timeline. The
 * round-trip tests export the cues, reset, import them again and compare the stored fields; the
 * last test renders the top view into a bitmap to check one drawn pixel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using VSDComponents;
using VsdPosViewport;
using Xunit;

namespace QuaviVel.Tests
{
    /// <summary>
    /// The keyframing pane: cues on the timelines, modifiers, and the command strings that carry
    /// them to the clipboard and back.
    /// </summary>
    public unsafe class KeyframingTests
    {
        /// <summary>
        /// The tool is looked up by key in the manager's Tools collection and passed in the event
        /// arguments, so the key must name a tool the manager holds.
        /// </summary>
        private static void Click(MainForm mainForm, string key)
        {
            UltraToolbarsManager manager = MainWindowTests.Field<UltraToolbarsManager>(mainForm, "ultraToolbarsManager1");
            MainWindowTests.Call(mainForm, "ultraToolbarsManager1_ToolClick_1", manager, new ToolClickEventArgs(manager.Tools[key]));
        }

        private static void ShowTab(MainForm mainForm, int index)
        {
            MainWindowTests.Field<UltraTabControl>(mainForm, "keyframing_ultraTabControl").SelectedIndex = index;
        }

        // Arms "insert" through the tool, then clicks the timeline at that frame.
        private static TimelineCue InsertCue(MainForm mainForm, Timeline timeline, int frame)
        {
            Click(mainForm, "insertNewCue");
            // The handler name is built from the timeline control's name, so beams_timeline gives
            // beams_timeline_MouseDown; each timeline needs a handler of that name on MainForm.
            string handler = timeline.Name + "_MouseDown";
            // The x coordinate turns a frame into a pixel with the timeline's own layout, left
            // border plus frame times spacing; frame 12 lands at HorizontalBorderSpacing + 12 *
            // FramesSpacing.
            MainWindowTests.Call(mainForm, handler, timeline, new MouseEventArgs(MouseButtons.Left, 1, timeline.HorizontalBorderSpacing + frame * timeline.FramesSpacing, 20, 0));
            return timeline.GetCueAtTime(frame);
        }

        private static void Select(Timeline timeline, TimelineCue cue)
        {
            // Clearing first leaves the given cue as the only selection, and the add and delete
            // modifier tools act on that selection.
            timeline.SelectedCues.Clear();
            timeline.SelectedCues.Add(cue);
        }

        // A shown main window on the beams tab, its timeline reset.
        private static Timeline ResetBeams(out MainForm mainForm)
        {
            mainForm = MainWindowTests.StartMainForm();
            ShowTab(mainForm, 0);
            // After the reset the beams timeline holds a single cue at frame 0, which the tests
            // read with GetCue(0).
            Click(mainForm, "resetKeyframing");
            return MainWindowTests.Field<Timeline>(mainForm, "beams_timeline");
        }

        [Fact]
        public void BeamCuesExportedResetAndImportedComeBackTheSame()
        {
            MainForm mainForm;
            Timeline beams = ResetBeams(out mainForm);
            float[] tilts = { 80f, 45.5f, -12.25f };
            int[] colors = { 0x0000FF, 0xABCDEF, 0x102030 };
            int[] frames = { 0, 12, 40 };
            for (int i = 0; i < 3; i++)
            {
                // Frame 0 already holds the cue left by the reset, so only frames 12 and 40 are
                // inserted.
                TimelineCue cue = i == 0 ? beams.GetCue(0) : InsertCue(mainForm, beams, frames[i]);
                Select(beams, cue);
                // Both modifiers are switched on before the fields are written, and the import is
                // expected to bring these values back.
                Click(mainForm, "addAngles");
                Click(mainForm, "addColor");
                // The timeline cue's Tag holds the BeamCue whose fields are set here and read
                // after the import.
                BeamCue beamCue = (BeamCue)cue.Tag;
                beamCue.tilt = tilts[i];
                // Pan follows the index, giving 0, 30 and 60.
                beamCue.pan = i * 30f;
                beamCue.color = colors[i];
            }

            // Export, reset and import run in this order; the reset between them proves that the
            // import rebuilds the cues rather than finding them still present.
            Click(mainForm, "exportKeyframing");
            Click(mainForm, "resetKeyframing");
            Assert.Equal(1, beams.GetCueCount());
            Click(mainForm, "importKeyframing");

            Assert.Equal(3, beams.GetCueCount());
            for (int i = 0; i < 3; i++)
            {
                BeamCue beamCue = (BeamCue)beams.GetCue(i).Tag;
                Assert.Equal(frames[i], beams.GetCue(i).Time);
                Assert.Equal(tilts[i], beamCue.tilt);
                Assert.Equal(i * 30f, beamCue.pan);
                Assert.Equal(colors[i], beamCue.color);
            }
            // Length is never written in this test, so the first cue is expected to come back with
            // a length of 100.
            Assert.Equal(100f, ((BeamCue)beams.GetCue(0).Tag).length);
        }

        // Each group's count is the number of pairs written, also when the first cue lacks its modifier.
        [Fact]
        public void BeamModifierOnlyALaterCueHasComesBackOnThatCue()
        {
            MainForm mainForm;
            Timeline beams = ResetBeams(out mainForm);
            Select(beams, beams.GetCue(0));
            // The first cue loses its angle modifier, so no cue carries angles until the next one
            // is added.
            Click(mainForm, "deleteAngles");
            TimelineCue cue = InsertCue(mainForm, beams, 12);
            Select(beams, cue);
            // After this only the frame-12 cue has the angle modifier.
            Click(mainForm, "addAngles");
            ((BeamCue)cue.Tag).tilt = 45f;

            Click(mainForm, "exportKeyframing");
            Click(mainForm, "resetKeyframing");
            Click(mainForm, "importKeyframing");

            // Two cues return: the one left by the reset at frame 0 and the one at frame 12.
            Assert.Equal(2, beams.GetCueCount());
            BeamCue second = (BeamCue)beams.GetCue(1).Tag;
            Assert.Equal(12, beams.GetCue(1).Time);
            // The frame-12 cue must keep its angle modifier and gain no color modifier on import.
            Assert.True(second.angleModifier && !second.colorModifier);
            Assert.Equal(45f, second.tilt);
        }

        [Fact]
        public void ObjectCuesExportedResetAndImportedComeBackTheSame()
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            // The timeline is fetched before the tab switch; ShowTab with index 1 shows the
            // objects tab.
            Timeline objects = MainWindowTests.Field<Timeline>(mainForm, "objects_timeline");
            ShowTab(mainForm, 1);
            // The object name is set before any cue is made, and the import is later expected to
            // restore it in this box.
            MainWindowTests.Field<ComboBox>(mainForm, "objectToModify_comboBox").Text = "crane";
            // Unlike the beams timeline, the objects timeline holds no cue after a reset (see the
            // assert below), so both cues are inserted, including the one at frame 0.
            TimelineCue first = InsertCue(mainForm, objects, 0);
            TimelineCue second = InsertCue(mainForm, objects, 10);
            Select(objects, first);
            Click(mainForm, "addTranslation");
            ((ObjectCue)first.Tag).yMovement = 2.5f;
            Select(objects, second);
            Click(mainForm, "addTranslation");
            // The second cue gets translation and external rotation while the first has
            // translation only, so the import must keep the modifiers per cue.
            Click(mainForm, "addExternalRotation");
            ((ObjectCue)second.Tag).xMovement = -4f;
            ((ObjectCue)second.Tag).extAngle = 90f;

            Click(mainForm, "exportKeyframing");
            Click(mainForm, "resetKeyframing");
            Assert.Equal(0, objects.GetCueCount());
            // The box is cleared so the assert below shows that the name came from the imported
            // data.
            MainWindowTests.Field<ComboBox>(mainForm, "objectToModify_comboBox").Text = "";
            Click(mainForm, "importKeyframing");

            Assert.Equal("crane", MainWindowTests.Field<ComboBox>(mainForm, "objectToModify_comboBox").Text);
            Assert.Equal(2, objects.GetCueCount());
            ObjectCue a = (ObjectCue)objects.GetCue(0).Tag, b = (ObjectCue)objects.GetCue(1).Tag;
            Assert.Equal(10, objects.GetCue(1).Time);
            Assert.True(a.translationModifier && !a.externalRotationModifier);
            Assert.Equal(2.5f, a.yMovement);
            Assert.True(b.translationModifier && b.externalRotationModifier && !b.internalRotationModifier);
            Assert.Equal(-4f, b.xMovement);
            Assert.Equal(90f, b.extAngle);
            // extAxisY is never set here, so 1 is the value the imported rotation is expected to
            // carry.
            Assert.Equal(1f, b.extAxisY);
        }

        [Fact]
        public void PopupOnTheObjectsTabInsertsPastesAndDeletesObjectCuesOnly()
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            Timeline beams = MainWindowTests.Field<Timeline>(mainForm, "beams_timeline");
            Timeline objects = MainWindowTests.Field<Timeline>(mainForm, "objects_timeline");
            ShowTab(mainForm, 1);
            // With the objects tab shown, the insert tool makes an ObjectCue rather than a
            // BeamCue.
            TimelineCue cue = InsertCue(mainForm, objects, 5);
            Assert.IsType<ObjectCue>(cue.Tag);

            // Ctrl+C, Ctrl+V, then a click at frame 30 pastes a copy there
            Select(objects, cue);
            MainWindowTests.Call(mainForm, "objects_timeline_KeyDown", objects, new KeyEventArgs(Keys.Control | Keys.C));
            MainWindowTests.Call(mainForm, "objects_timeline_KeyDown", objects, new KeyEventArgs(Keys.Control | Keys.V));
            MainWindowTests.Call(mainForm, "objects_timeline_MouseDown", objects, new MouseEventArgs(MouseButtons.Left, 1, objects.HorizontalBorderSpacing + 30 * objects.FramesSpacing, 20, 0));
            TimelineCue pasted = objects.GetCueAtTime(30);
            // The pasted cue must hold its own ObjectCue rather than share the copied cue's Tag.
            Assert.NotSame(cue.Tag, pasted.Tag);

            // Add keeps the original cue selected as well, so one delete removes both cues.
            objects.SelectedCues.Add(pasted);
            Click(mainForm, "deleteSelectedCues");
            Assert.Equal(0, objects.GetCueCount());
            // The beams timeline still has its one cue, showing that the delete acted only on the
            // objects timeline.
            Assert.Equal(1, beams.GetCueCount());
        }

        [Fact]
        public void BeamCueIsDrawnFromTheStartingPositionWhileTransitionsAreShown()
        {
            SiteForm siteForm = SiteWindowTests.OpenSite(out MainForm mainForm, 0f, 0f);
            // The starting position box names P0 as the position the beam is drawn from.
            MainWindowTests.Field<ComboBox>(mainForm, "startingPosition_comboBox").Text = "P0";
            // tilt 0: along the position's zero vector (+z); the cue keeps red in the low byte
            BeamCue beam = (BeamCue)MainWindowTests.Field<Timeline>(mainForm, "beams_timeline").GetCue(0).Tag;
            beam.tilt = 0f;
            beam.color = 0x0000FF;
            beam.length = 20f;
            UltraCheckEditor show = MainWindowTests.Field<UltraCheckEditor>(mainForm, "showBeamTransitions_ultraCheckEditor");
            int sx, sy;
            // The pixel checked is the screen point of world (0, 0, 10), half of the beam's length
            // of 20 along +z, and WorldToScreen must report it as inside the view.
            Assert.True(siteForm.topView.WorldToScreen(0, 0, 10, out sx, out sy));

            show.Checked = true;
            // With transitions shown, the pixel reads 0xFF0000 although the cue stores 0x0000FF.
            Assert.Equal(0xFF0000, Pixel(siteForm.topView, sx, sy));
            show.Checked = false;
            // Turning transitions off must take that color away from the pixel.
            Assert.NotEqual(0xFF0000, Pixel(siteForm.topView, sx, sy));
        }

        private static int Pixel(VsdPosViewportControl view, int x, int y)
        {
            // The bitmap has the view's own size, so x and y are view coordinates; the using block
            // disposes the bitmap after the read.
            using (Bitmap bitmap = new Bitmap(view.Width, view.Height))
            {
                view.DrawToBitmap(bitmap, new Rectangle(0, 0, view.Width, view.Height));
                // The mask drops the alpha byte and leaves the 24-bit value that the asserts
                // compare.
                return bitmap.GetPixel(x, y).ToArgb() & 0xFFFFFF;
            }
        }
    }
}
