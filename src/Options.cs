/*
 * Holds the viewer's preferences, with defaults set by the constructor, and reads or writes them
 * in one of two formats chosen by the file's extension. A .3px file is a VisualConfigFile of named
 * keys, and a .3po file is plain text with one value per line. Both formats carry the same six
 * flags, three numbers and all 256 colours in the same order, but only .3px stores the show-wizard
 * flag. Load and Save both swallow every exception. A failed Load can therefore leave the fields
 * partly updated, and a failed Save reports nothing to its caller.
 */
using System;

namespace QuaviVel
{
    public class Options
    {
        public bool textureFiltering;
        public bool wireframe;
        public bool showGrid;
        public bool flatShading;
        public bool showSky;
        public bool showTerrain;
        /// <summary>
        /// These three numbers are stored and loaded as plain integers, with no range check in
        /// either direction.
        /// </summary>
        public int mouseSensitivity;
        public int fov;
        public int vectorLength;
        /// <summary>
        /// Colour table indexed by COLOR_TYPE values; every Load and Save handles all 256 slots,
        /// whether or not the constructor names them.
        /// </summary>
        public int[] colors;
        public bool showWizardAtStartup;

        public Options()
        {
            textureFiltering = false;
            wireframe = false;
            showGrid = true;
            mouseSensitivity = 15;
            fov = 45;
            vectorLength = 48;
            flatShading = false;
            showSky = true;
            showTerrain = true;
            showWizardAtStartup = true;

            // A new int array is all zeros, so any slot not given a default below stays 0 until
            // Load fills it.
            colors = new int[256];

            colors[(int)COLOR_TYPE.COLOR_X_POSITION_VECTOR] = 0x000000FF; //Colors::Blue;
            colors[(int)COLOR_TYPE.COLOR_Y_POSITION_VECTOR] = 0x00FF0000;//Colors::Red;
            colors[(int)COLOR_TYPE.COLOR_Z_POSITION_VECTOR] = 0x0000FF00;//Colors::Green;
            colors[(int)COLOR_TYPE.COLOR_X_WORLD_VECTOR] = 0x000000FF;//Colors::Blue;
            colors[(int)COLOR_TYPE.COLOR_Y_WORLD_VECTOR] = 0x00FF0000;//Colors::Red;
            colors[(int)COLOR_TYPE.COLOR_Z_WORLD_VECTOR] = 0x0000FF00;//Colors::Green;
            colors[(int)COLOR_TYPE.COLOR_VIEWPORT_BACKGROUND] = 0x00000000;//Colors::Black;
            colors[(int)COLOR_TYPE.COLOR_WIREFRAME] = 0x00FFFFFF;//Colors::White;
            colors[(int)COLOR_TYPE.COLOR_POSITION_TEXT] = 0x00FFFF00;//Colors::Yellow;
            // Slots 9 to 12 are the preferences' Highlight Position Text, Grid, Tools 1 and Tools 2
            // colours (COLOR_TYPE's names for slots 9 to 13 stand one slot further).
            colors[9] = 0x00FF0000;//Colors::Red;

            colors[10] = 0x00FFFFFF;//Colors::White;
            colors[11] = 0x00FFFFFF;//Colors::White;
            colors[12] = 0x00FFFFFF;//Colors::White;

            colors[13] = 0x00808080;//Colors::Gray;
            colors[(int)COLOR_TYPE.COLOR_TOOL_OPTIONS_BACK_COLOR] = 0x00B5BCD1;
            colors[(int)COLOR_TYPE.COLOR_TOOL_OPTIONS_TEXT_COLOR] = 0x00000000;//Colors::Black;
            colors[(int)COLOR_TYPE.COLOR_GROUPS_AND_POSITIONS_BACK_COLOR] = 0x00B5BCD1;
            colors[(int)COLOR_TYPE.COLOR_GROUPS_AND_POSITIONS_TEXT_COLOR] = 0x00000000;//Colors::Black;
            colors[(int)COLOR_TYPE.COLOR_POSITION_GRIDS_BACK_COLOR] = 0x00B5BCD1;
            colors[(int)COLOR_TYPE.COLOR_POSITION_GRIDS_TEXT_COLOR] = 0x00000000;//Colors::Black;
            colors[(int)COLOR_TYPE.COLOR_LIBRARY_BACK_COLOR] = 0x00B5BCD1;
            colors[(int)COLOR_TYPE.COLOR_LIBRARY_TEXT_COLOR] = 0x00000000;//Colors::Black;
            colors[(int)COLOR_TYPE.COLOR_EDITOR_CONTROL_BACK_COLOR] = 0x008EB2DD;
            colors[(int)COLOR_TYPE.COLOR_EDITOR_CONTROL_TEXT_COLOR] = 0x00072368;
        }

        /// <summary>
        /// An empty name picks the .3px file in the ShowDirector folder under APPDATA, where Save
        /// writes it, falling back to .3po when that file does not exist.
        /// </summary>
        public void Load(String filename)
        {
            // Declared outside the try so the catch can still close a reader that was opened
            // before the failure.
            System.IO.StreamReader streamReader = null;
            // The filename must not be null: this length check runs before the try, so a null name
            // throws to the caller rather than being swallowed.
            if (filename.Length == 0)
            {
              
                filename = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector" + "\\QuaviVel_Options.3px";
                // The .3po fallback name is used even if that file is missing too; the open then
                // throws, the catch swallows it, and every field keeps its current value.
                if (!System.IO.File.Exists(filename))
                {
                    filename = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector" + "\\QuaviVel_Options.3po";
                }
            }

            try
            {
                // The extension test is case-insensitive; a name ending in neither .3px nor .3po
                // loads nothing and returns silently.
                if (filename.ToLower().EndsWith(".3px"))
                {
                    VSDSupport.VisualConfigFile vcf = new VSDSupport.VisualConfigFile();
                    vcf.Load(filename);
                    // A flag is true only for a stored value of exactly 1, so a 2 reads as false
                    // here, while the .3po branch treats any nonzero value as true.
                    textureFiltering = System.Convert.ToInt32(vcf.GetValue("texture_filtering")) == 1;
                    wireframe = System.Convert.ToInt32(vcf.GetValue("wireframe")) == 1;
                    showGrid = System.Convert.ToInt32(vcf.GetValue("show_grid")) == 1;
                    flatShading = System.Convert.ToInt32(vcf.GetValue("flat_shading")) == 1;
                    showSky = System.Convert.ToInt32(vcf.GetValue("show_sky")) == 1;
                    showTerrain = System.Convert.ToInt32(vcf.GetValue("show_terrain")) == 1;

                    mouseSensitivity = System.Convert.ToInt32(vcf.GetValue("mouse_sensitivity"));
                    fov = System.Convert.ToInt32(vcf.GetValue("fov"));
                    vectorLength = System.Convert.ToInt32(vcf.GetValue("vector_length"));
                    showWizardAtStartup = System.Convert.ToInt32(vcf.GetValue("show_wizard_at_startup")) == 1;

                    // Keys run from color0 to color255. If a read throws partway, the fields
                    // already read keep their new values and the rest keep their old ones.
                    for (int i = 0; i < 256; ++i)
                        colors[i] = System.Convert.ToInt32(vcf.GetValue("color" + i));
                }
                // This is a separate if rather than else-if, but both branches cannot run, because
                // a name ends with at most one of the two extensions.
                if (filename.ToLower().EndsWith(".3po"))
                {
                    string line;
                    // FileMode.Open throws when the file is absent, and the catch below handles
                    // that.
                    streamReader = new System.IO.StreamReader(new System.IO.FileStream(filename, System.IO.FileMode.Open));
                    // Lines are read in the fixed order that Save writes them: six flags, then
                    // mouse sensitivity, fov and vector length, then 256 colours. There is no line
                    // for showWizardAtStartup.
                    line = streamReader.ReadLine();
                    // Any value other than 0 from ToInt32OrZero turns the flag on.
                    if (Module1.ToInt32OrZero(line) == 0)
                        textureFiltering = false;
                    else
                        textureFiltering = true;
                    line = streamReader.ReadLine();
                    if (Module1.ToInt32OrZero(line) == 0)
                        wireframe = false;
                    else
                        wireframe = true;
                    line = streamReader.ReadLine();
                    if (Module1.ToInt32OrZero(line) == 0)
                        showGrid = false;
                    else
                        showGrid = true;
                    line = streamReader.ReadLine();
                    if (Module1.ToInt32OrZero(line) == 0)
                        flatShading = false;
                    else
                        flatShading = true;
                    line = streamReader.ReadLine();
                    if (Module1.ToInt32OrZero(line) == 0)
                        showSky = false;
                    else
                        showSky = true;
                    line = streamReader.ReadLine();
                    if (Module1.ToInt32OrZero(line) == 0)
                        showTerrain = false;
                    else
                        showTerrain = true;
                    // The three numbers take whatever ToInt32OrZero returns, and nothing limits
                    // them to sensible values.
                    line = streamReader.ReadLine();
                    mouseSensitivity = Module1.ToInt32OrZero(line);
                    line = streamReader.ReadLine();
                    fov = Module1.ToInt32OrZero(line);
                    line = streamReader.ReadLine();
                    vectorLength = Module1.ToInt32OrZero(line);

                    // Each colour takes one line, in index order from 0 to 255.
                    for (int i = 0; i < 256; ++i)
                    {
                        line = streamReader.ReadLine();
                        colors[i] = Module1.ToInt32OrZero(line);
                    }


                    // The reader is closed here on success; on failure, the catch closes it.
                    streamReader.Close();
                }
            }
            catch (System.Exception)
            {
                // A failed read still closes the file.
                if (streamReader != null)
                    streamReader.Close();
            }
        }

        public void Save(String filename)
        {
            // An empty name always saves to the .3px default; unlike Load, Save never falls back
            // to .3po.
            if (filename.Length == 0)
            {
                filename = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector" + "\\QuaviVel_Options.3px";
                               
            }
            // Any failure inside is swallowed, so a caller cannot tell whether the file was
            // written.
            try
            {
                if (filename.ToLower().EndsWith(".3px"))
                {
                    VSDSupport.VisualConfigFile vcf = new VSDSupport.VisualConfigFile();
                    // Flags are written as "1" or "0", which is what Load's == 1 test expects.
                    vcf.SetValue("texture_filtering", (this.textureFiltering ? "1" : "0"));
                    vcf.SetValue("wireframe", (this.wireframe ? "1" : "0"));
                    vcf.SetValue("show_grid", (this.showGrid ? "1" : "0"));
                    vcf.SetValue("flat_shading", (this.flatShading ? "1" : "0"));
                    vcf.SetValue("show_sky", (this.showSky ? "1" : "0"));
                    vcf.SetValue("show_terrain", (this.showTerrain ? "1" : "0"));
                    vcf.SetValue("mouse_sensitivity", this.mouseSensitivity.ToString());
                    vcf.SetValue("fov", fov.ToString());
                    vcf.SetValue("vector_length", vectorLength.ToString());
                    // This flag exists only in the .3px format.
                    vcf.SetValue("show_wizard_at_startup", ((showWizardAtStartup) ? "1" : "0"));

                    // The key names color0 to color255 must match the ones Load asks for.
                    for (int i = 0; i < 256; ++i)
                    {
                        vcf.SetValue("color" + i, this.colors[i].ToString());
                    }

                    // The file is written only after every value has been set, so a throw in the
                    // loop above leaves any existing file untouched.
                    vcf.Save(filename);
                }
                // Line order must match Load exactly; a new field has to go in the same position
                // in both methods, or every later value shifts by one line.
                if (filename.ToLower().EndsWith(".3po"))
                {
                    // FileMode.Create truncates an existing file before writing.
                    System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Create);
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);

                    if (textureFiltering)
                        sw.WriteLine("1");
                    else
                        sw.WriteLine("0");

                    if (wireframe)
                        sw.WriteLine("1");
                    else
                        sw.WriteLine("0");

                    if (showGrid)
                        sw.WriteLine("1");
                    else
                        sw.WriteLine("0");

                    if (flatShading)
                        sw.WriteLine("1");
                    else
                        sw.WriteLine("0");

                    if (showSky)
                        sw.WriteLine("1");
                    else
                        sw.WriteLine("0");

                    if (showTerrain)
                        sw.WriteLine("1");
                    else
                        sw.WriteLine("0");

                    sw.WriteLine(System.Convert.ToString(this.mouseSensitivity));
                    sw.WriteLine(System.Convert.ToString(this.fov));
                    sw.WriteLine(System.Convert.ToString(this.vectorLength));

                    for (int i = 0; i < 256; ++i)
                    {
                        sw.WriteLine(System.Convert.ToString(this.colors[i]));
                    }


                    // Closing the writer flushes its buffered lines and closes the FileStream
                    // beneath it.
                    sw.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
