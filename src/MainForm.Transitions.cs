/*
 * Translates between text commands that describe object and beam animations and the two timeline
 * controls on the form, and also supplies geometry and hierarchy-editing helpers for the viewport
 * UI. The import methods strip a fixed prefix and then repeatedly take one '*'- or ')'-terminated
 * token with ParseObjectCommandParameter, cutting that token and its delimiter off the remaining
 * text, so each step depends on the previous one having consumed exactly its token. Beam import
 * runs eight transition readers in a fixed id order, 0 to 7, and each reader returns the
 * unconsumed tail for the next one. The Write*Transition methods build the same per-id text back
 * from beams_timeline. The BeamCue held in each timeline cue's Tag is the shared state that the
 * Update*, Read* and HaveBeamCueID methods all index by id.
 */
using System;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using VSDComponents;
using VSDSupport;
using VsdPosViewport;
using Infragistics.Win.UltraWinTree;

namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        //Class Object Methods
        void ImportObjectCommandString(string commandString)
        {
            // check if the command string can be imported
            if(string.Compare(commandString,0,"object(",0,7,true)==0)
            {
                // A NumberFormatInfo created with new carries culture-independent defaults, so the
                // Convert.ToSingle calls below read '.' as the decimal point whatever the
                // machine's culture is.
                var localizedFormat = new NumberFormatInfo();
                // After the 7-character prefix the text is name*repeat*cueCount, then for each cue
                // its time and three modifier groups, each a flag followed by its values only when
                // the flag is 1, with the last token closed by ')'. Example:
                // "object(Rocket*3*1*1000*1*0.5*0*2*0*0)" gives name Rocket, repeat 3, and one cue
                // at 1000 with translation (0.5, 0, 2) and both rotations off.
                string remain;
                string modifierActive;
                string repeatCount;
                string numOfCues;
                string selectedObjectName;


                // reset the object timeline
                objects_timeline.ClearCues();
                
                localizedFormat.CurrencyDecimalSeparator=".";
                // process the command parameter
                remain = commandString.Substring(7);
            
                // extract and assign the selected object name to the object combo box
                selectedObjectName=ParseObjectCommandParameter(remain);
                // Skipping Length+1 removes the token and its '*' delimiter, so "Rocket*3*..."
                // becomes "3*...". When the parser found no delimiter it returns "", and only one
                // character is cut.
                remain=remain.Substring(selectedObjectName.Length+1);
                this.objectToModify_comboBox.Text=selectedObjectName;

                // show the selected object on the site window by changing the selection
                if(ActiveMdiChild!=null)
                {
                    // The active MDI child must be a SiteForm, because the as-cast gives null for
                    // any other form and the next line would then throw.
                    SiteForm form = this.ActiveMdiChild as SiteForm;
                    // Clearing first makes the imported object the only selection drawn in the
                    // site window.
                    form.selectedObjects.Clear();
                    form.selectedObjects.Add(selectedObjectName);
                    form.Refresh();
                }

                // extract and assign the object length to the object repeat count text box
                repeatCount=ParseObjectCommandParameter(remain);
                remain=remain.Substring(repeatCount.Length+1);
                // The repeat token goes into the editor as it stands; unlike the cue count, it is
                // not converted here.
                this.objectsRepeatCount_ultraTextEditor.Text=repeatCount;

                // extract the number of cues
                numOfCues=ParseObjectCommandParameter(remain);
                remain=remain.Substring(numOfCues.Length+1);
                // Convert.ToInt32 throws FormatException on a non-numeric token, which ends the
                // import after the timeline has already been cleared.
                int cueCount=Convert.ToInt32(numOfCues);
                // A count of zero or less leaves the timeline empty, and this guard keeps the
                // do-while body from running even once.
                if(cueCount > 0)
                {
                    do
                    {
                        // extract cue time and create a new timeline cue
                        string cueTime=ParseObjectCommandParameter(remain);
                        remain=remain.Substring(cueTime.Length+1);
                        int cueTimeValue=Convert.ToInt32(cueTime);
                        // Scales the cue time by 30/1000 with integer truncation: 1000 gives frame
                        // 30, 50 gives 1 (1500/1000), and 20 gives 0. The product overflows int
                        // for times above about 71.5 million.
                        int cueFrame=(cueTimeValue * 30) / 1000;
                        ObjectCue cue = new ObjectCue();
                        VSDComponents.TimelineCue timelineCue=new VSDComponents.TimelineCue();
                        timelineCue.Tag=cue;
                        timelineCue.Time=cueFrame;
                        objects_timeline.AddCue(timelineCue);
                        // extract and assign the modifier states and the modification variables to the cue
                        // translation modifier -> translation modifier state, x y z offsets
                        modifierActive=ParseObjectCommandParameter(remain);
                        remain=remain.Substring(modifierActive.Length+1);
                        if(Convert.ToInt32(modifierActive)==1)
                        {
                            string xOffset;
                            string yOffset;
                            string zOffset;

                            cue.translationModifier=true;

                            xOffset=ParseObjectCommandParameter(remain);
                            remain=remain.Substring(xOffset.Length+1);
                            // Offsets are parsed with the culture-independent format, so "0.5"
                            // reads as one half on any machine.
                            cue.xMovement=Convert.ToSingle(xOffset,localizedFormat);

                            yOffset=ParseObjectCommandParameter(remain);
                            remain=remain.Substring(yOffset.Length+1);
                            cue.yMovement=Convert.ToSingle(yOffset,localizedFormat);

                            zOffset=ParseObjectCommandParameter(remain);
                            remain=remain.Substring(zOffset.Length+1);
                            cue.zMovement=Convert.ToSingle(zOffset,localizedFormat);
                        }

                        // internal rotation modifier -> internal rotation modifier state, pan, tilt, side
                        modifierActive=ParseObjectCommandParameter(remain);
                        remain=remain.Substring(modifierActive.Length+1);
                        if(Convert.ToInt32(modifierActive)==1)
                        {
                            string pan;
                            string tilt;
                            string side;
                            cue.internalRotationModifier=true;

                            pan=ParseObjectCommandParameter(remain);
                            remain=remain.Substring(pan.Length+1);
                            cue.intPan=Convert.ToSingle(pan,localizedFormat);

                            tilt=ParseObjectCommandParameter(remain);
                            remain=remain.Substring(tilt.Length+1);
                            cue.intTilt=Convert.ToSingle(tilt,localizedFormat);

                            side=ParseObjectCommandParameter(remain);
                            remain=remain.Substring(side.Length+1);
                            cue.intSide=Convert.ToSingle(side,localizedFormat);
                        }

                        // external rotation modifier -> external rotation modifier state, angle, axis vector, center position
                        modifierActive=ParseObjectCommandParameter(remain);
                        remain=remain.Substring(modifierActive.Length+1);
                        // When the flag is set, seven tokens follow and are read in a fixed order
                        // into one reused variable.
                        if(Convert.ToInt32(modifierActive)==1)
                        {
                            string value;

                            cue.externalRotationModifier=true;

                            value=ParseObjectCommandParameter(remain);
                            remain=remain.Substring(value.Length+1);
                            cue.extAngle=Convert.ToSingle(value,localizedFormat);

                            value=ParseObjectCommandParameter(remain);
                            remain=remain.Substring(value.Length+1);
                            cue.extAxisX=Convert.ToSingle(value,localizedFormat);
                            value=ParseObjectCommandParameter(remain);
                            remain=remain.Substring(value.Length+1);
                            cue.extAxisY=Convert.ToSingle(value,localizedFormat);
                            value=ParseObjectCommandParameter(remain);
                            remain=remain.Substring(value.Length+1);
                            cue.extAxisZ=Convert.ToSingle(value,localizedFormat);

                            value=ParseObjectCommandParameter(remain);
                            remain=remain.Substring(value.Length+1);
                            cue.extCenterX=Convert.ToSingle(value,localizedFormat);
                            value=ParseObjectCommandParameter(remain);
                            remain=remain.Substring(value.Length+1);
                            cue.extCenterY=Convert.ToSingle(value,localizedFormat);
                            value=ParseObjectCommandParameter(remain);
                            remain=remain.Substring(value.Length+1);
                            cue.extCenterZ=Convert.ToSingle(value,localizedFormat);
                        

                        }
                        // One cue has now been fully consumed, and remain starts at the next cue's
                        // time token.
                        cueCount--;
                    }while (cueCount > 0);
                }
                this.objects_timeline.Refresh();
            }
            // This also runs when the prefix does not match, so the timeline is redrawn even
            // though nothing was parsed or cleared.
            this.objects_timeline.Refresh();
        }

        //Class Beam Methods
        void ImportBeamCommandString(string commandString)
        {
            // check if the command string can be imported
            if(string.Compare(commandString,0,"beam(",0,5,true)==0)
            {
                // After "beam(" the text is tick*copies, followed by eight transitions in id
                // order: tilt, pan, side, color, start diameter, end diameter, length and
                // brightness. Each transition is a prefixed first value, a pair count, and that
                // many value/time-delta pairs.
                var localizedFormat = new NumberFormatInfo();
                string remain;
                string tick;
                string copies;

                // reset the beam timeline
                beams_timeline.ClearCues();
                
                localizedFormat.CurrencyDecimalSeparator=".";

                // process the command parameter
                remain = commandString.Substring(5);
            
                // extract the tick and copies values
                tick=ParseObjectCommandParameter(remain);
                remain=remain.Substring(tick.Length+1);
                // The tick is only converted, so a non-numeric tick still stops the import with a
                // FormatException. The copies value goes to the editor as its original text.
                int tickValue=Convert.ToInt32(tick);
                copies=ParseObjectCommandParameter(remain);
                remain=remain.Substring(copies.Length+1);
                int copiesValue=Convert.ToInt32(copies);
                this.beamRepeatCount_ultraTextEditor.Text=copies;

                // look for transitions

                // Parameter 1 -> tilt angle
                remain=ReadFloatTransition(remain,0);
                remain=ReadFloatTransition(remain,1);
                remain=ReadFloatTransition(remain,2);
                remain=ReadHexadecimalTransition(remain,3);
                remain=ReadFloatTransition(remain,4);
                remain=ReadFloatTransition(remain,5);
                remain=ReadFloatTransition(remain,6);
                // The last reader's returned tail is not kept, since nothing follows the
                // brightness transition.
                ReadIntegerTransition(remain,7);
                this.beams_timeline.Refresh();
            }
        }

        // ImportBeamCommandString and ImportObjectCommandString utility functions

        string ParseObjectCommandParameter(string @string)
        {
            // Returns the text before the first '*', or failing that the text before the first
            // ')', or failing both "". Examples: "3*1*..." gives "3", "0)" gives "0" and "abc"
            // gives "". Testing '*' first lets a token in the middle of the command end at its own
            // delimiter instead of at the closing parenthesis.
            int index;
            index=@string.IndexOf("*");
            if (index >= 0 && index < @string.Length)
            {
                return @string.Substring(0, index);
            }
            index = @string.IndexOf(")");
            if(index>=0 && index < @string.Length)
            {
                return @string.Substring(0, index);
            }
            // failure
            return "";
        }

        // Reads a float transition from the command string, and sets the transition to the timeline
        string ReadFloatTransition(string remain,int id)
        {
            // extract and convert parameter 1
            string parameter;
            // The first token carries a one-character prefix that Substring(1) drops, so "t90"
            // sets 90 on the time-0 cue. Next come a count and that many value/delta pairs, whose
            // deltas are summed into absolute times. Example: "t90*2*45*10*60*5" sets 90 at time
            // 0, 45 at 10 and 60 at 15.
            VSDComponents.TimelineCue cue;
            parameter=ParseObjectCommandParameter(remain);
            remain=remain.Substring(parameter.Length+1);
            // A first token made of the prefix alone leaves an empty string, and Convert.ToSingle
            // throws FormatException for it.
            float value=Convert.ToSingle(parameter.Substring(1),CultureInfo.InvariantCulture);
            // if we have a cue at time 0, take it and simply set the new value
            cue=beams_timeline.GetCueAtTime(0);
            
            if(cue!=null)
            {
                UpdateBeamCueFloatValue(cue,value,id);
            }
            else
            {
                // if no cue exists at time 0, create a new one
                beams_timeline.AddCue(new VSDComponents.TimelineCue(0,new BeamCue()));
                // The cue is fetched back through GetCueAtTime rather than kept from the
                // constructor call, so the update goes to whatever cue the timeline now holds at
                // time 0.
                cue=beams_timeline.GetCueAtTime(0);
                UpdateBeamCueFloatValue(cue,value,id);
            }
            // extract following transitions
            string token;
            token=ParseObjectCommandParameter(remain);
            remain=remain.Substring(token.Length+1);
            // A pair count of zero or less means only the time-0 value is set for this id.
            int pairCount=Convert.ToInt32(token);

            int time;
            time=0;
            if(pairCount > 0)
            {
                do
                {
                    // extract the value
                    parameter=ParseObjectCommandParameter(remain);
                    remain=remain.Substring(parameter.Length+1);
                    // Later values have no prefix, so Substring(0) keeps the whole token.
                    value=Convert.ToSingle(parameter.Substring(0),CultureInfo.InvariantCulture);

                    // extract the time
                    token=ParseObjectCommandParameter(remain);
                    remain=remain.Substring(token.Length+1);
                    // Deltas are relative to the previous pair, starting from 0. A delta of 0
                    // repeats the previous time, and the new value overwrites the same cue's
                    // field.
                    time=Convert.ToInt32(token)+time;

                    // look for the cue at that time
                    cue=beams_timeline.GetCueAtTime(time);
                    // Cues created by an earlier reader at the same time are shared, so one cue
                    // can carry several parameters.
                    if(cue!=null)
                    {
                        UpdateBeamCueFloatValue(cue,value,id);
                    }
                    else
                    {
                        // if no cue exists create a new one and update its value appropriately
                        beams_timeline.AddCue(new VSDComponents.TimelineCue(time,new BeamCue()));
                        cue=beams_timeline.GetCueAtTime(time);
                        UpdateBeamCueFloatValue(cue,value,id);
                    }
                    pairCount--;
                }while (pairCount>0);
            }
            return remain;
        }

        /// <summary>
        /// Uses the same token walk as ReadFloatTransition, but values are converted with
        /// Convert.ToInt32 and stored through UpdateBeamCueIntegerValue. Example: "b80*1*40*30"
        /// sets 80 at time 0 and 40 at time 30.
        /// </summary>
        string ReadIntegerTransition(string remain,int id)
        {
            // extract and convert parameter 1
            string parameter;
            int value;
            VSDComponents.TimelineCue cue;
            parameter=ParseObjectCommandParameter(remain);
            remain=remain.Substring(parameter.Length+1);
            // Convert.ToInt32 without a provider uses the current culture, and a token such as
            // "80.5" throws instead of rounding.
            value=Convert.ToInt32(parameter.Substring(1));
            // if we have a cue at time 0, take it and simply set the new value
            cue=beams_timeline.GetCueAtTime(0);
            
            if(cue!=null)
            {
                UpdateBeamCueIntegerValue(cue,value,id);
            }
            else
            {
                // if no cue exists at time 0, create a new one
                beams_timeline.AddCue(new VSDComponents.TimelineCue(0,new BeamCue()));
                cue=beams_timeline.GetCueAtTime(0);
                UpdateBeamCueIntegerValue(cue,value,id);
            }
            // extract following transitions
            string token;
            token=ParseObjectCommandParameter(remain);
            remain=remain.Substring(token.Length+1);
            int pairCount=Convert.ToInt32(token);

            int time;
            time=0;
            if(pairCount > 0)
            {
                do
                {
                    // extract the value
                    parameter=ParseObjectCommandParameter(remain);
                    remain=remain.Substring(parameter.Length+1);
                    value=Convert.ToInt32(parameter.Substring(0));

                    // extract the time
                    token=ParseObjectCommandParameter(remain);
                    remain=remain.Substring(token.Length+1);
                    time=Convert.ToInt32(token)+time;

                    // look for the cue at that time
                    cue=beams_timeline.GetCueAtTime(time);
                    if(cue!=null)
                    {
                        UpdateBeamCueIntegerValue(cue,value,id);
                    }
                    else
                    {
                        // if no cue exists create a new one and update its value appropriately
                        beams_timeline.AddCue(new VSDComponents.TimelineCue(time,new BeamCue()));
                        cue=beams_timeline.GetCueAtTime(time);
                        UpdateBeamCueIntegerValue(cue,value,id);
                    }
                    pairCount--;
                }while (pairCount>0);
            }
            return remain;
        }

        /// <summary>
        /// Uses the same walk again, with each value decoded from hexadecimal text by
        /// FromHexToInt32; the beam import uses it for id 3.
        /// </summary>
        string ReadHexadecimalTransition(string remain,int id)
        {
            // extract and convert parameter 1
            string parameter;
            VSDComponents.TimelineCue cue;
            parameter=ParseObjectCommandParameter(remain);
            remain=remain.Substring(parameter.Length+1);
            // The prefix character is dropped before hex decoding, as in the float reader.
            int value=FromHexToInt32(parameter.Substring(1));
            // if we have a cue at time 0, take it and simply set the new value
            cue=beams_timeline.GetCueAtTime(0);
            
            if(cue!=null)
            {
                UpdateBeamCueIntegerValue(cue,value,id);
            }
            else
            {
                // if no cue exists at time 0, create a new one
                beams_timeline.AddCue(new VSDComponents.TimelineCue(0,new BeamCue()));
                cue=beams_timeline.GetCueAtTime(0);
                UpdateBeamCueIntegerValue(cue,value,id);
            }
            // extract following transitions
            string token;
            token=ParseObjectCommandParameter(remain);
            remain=remain.Substring(token.Length+1);
            int pairCount=Convert.ToInt32(token);

            int time;
            time=0;
            if(pairCount > 0)
            {
                do
                {
                    // extract the value
                    parameter=ParseObjectCommandParameter(remain);
                    remain=remain.Substring(parameter.Length+1);
                    value=FromHexToInt32(parameter.Substring(0));
                    // extract the time
                    token=ParseObjectCommandParameter(remain);
                    remain=remain.Substring(token.Length+1);
                    time=Convert.ToInt32(token)+time;

                    // look for the cue at that time
                    cue=beams_timeline.GetCueAtTime(time);
                    if(cue!=null)
                    {
                        UpdateBeamCueIntegerValue(cue,value,id);
                    }
                    else
                    {
                        // if no cue exists create a new one and update its value appropriately
                        beams_timeline.AddCue(new VSDComponents.TimelineCue(time,new BeamCue()));
                        cue=beams_timeline.GetCueAtTime(time);
                        UpdateBeamCueIntegerValue(cue,value,id);
                    }
                    pairCount--;
                }while (pairCount>0);
            }
            return remain;
        }
      
        /// <summary>
        /// Maps id to a BeamCue field and raises the modifier flag of that field's group. Ids 0 to
        /// 2 set tilt, pan and side under angleModifier, 3 sets color, 4 and 5 set the start and
        /// end diameter under diameterModifier, 6 sets length and 7 sets brightness. Ids outside 0
        /// to 7 change nothing, and color and brightness are truncated, so 12.9 becomes 12.
        /// </summary>
        void UpdateBeamCueFloatValue(VSDComponents.TimelineCue cue, float v,int id)
        {
            BeamCue beamCue;
            // For ids 0 to 7, cue.Tag must hold a BeamCue; any other Tag gives null from the
            // as-cast, and the switch then throws NullReferenceException.
            beamCue=cue.Tag as BeamCue;
            switch(id)
            {
                case 0:
                    beamCue.angleModifier=true;
                    beamCue.tilt=v;
                    break;
                case 1:
                    beamCue.angleModifier=true;
                    beamCue.pan=v;
                    break;
                case 2:
                    beamCue.angleModifier=true;
                    beamCue.side=v;
                    break;
                case 3:
                    beamCue.colorModifier=true;
                    beamCue.color=(int)v;
                    break;
                case 4:
                    beamCue.diameterModifier=true;
                    beamCue.startDiameter=v;
                    break;
                case 5:
                    beamCue.diameterModifier=true;
                    beamCue.endDiameter=v;
                    break;
                case 6:
                    beamCue.lengthModifier=true;
                    beamCue.length=v;
                    break;
                case 7:
                    beamCue.brightnessModifier=true;
                    beamCue.brightness=(int)v;
                    break;
            }
        }

        /// <summary>
        /// The integer counterpart of UpdateBeamCueFloatValue, with the same id-to-field mapping
        /// and flags. Values decoded from hex for the color reach the field whole, without a float
        /// conversion.
        /// </summary>
        void UpdateBeamCueIntegerValue(VSDComponents.TimelineCue cue, int v,int id)
        {
            BeamCue beamCue;
            beamCue=cue.Tag as BeamCue;
            switch(id)
            {
                case 0:
                    beamCue.angleModifier=true;
                    beamCue.tilt=v;
                    break;
                case 1:
                    beamCue.angleModifier=true;
                    beamCue.pan=v;
                    break;
                case 2:
                    beamCue.angleModifier=true;
                    beamCue.side=v;
                    break;
                case 3:
                    beamCue.colorModifier=true;
                    beamCue.color=v;
                    break;
                case 4:
                    beamCue.diameterModifier=true;
                    beamCue.startDiameter=v;
                    break;
                case 5:
                    beamCue.diameterModifier=true;
                    beamCue.endDiameter=v;
                    break;
                case 6:
                    beamCue.lengthModifier=true;
                    beamCue.length=v;
                    break;
                case 7:
                    beamCue.brightnessModifier=true;
                    beamCue.brightness=v;
                    break;
            }
        }

        /// <summary>
        /// Produces the text one ReadFloatTransition call parses back: com, '*', prefix car, first
        /// value, the count of further active cues, then their value/delta pairs. Example: cues
        /// with tilt at 0 and 10 give "com*t90*1*45*10".
        /// </summary>
        string WriteFloatTransition(string com,string car,int id)
        {
            var localizedFormat = new NumberFormatInfo();
            localizedFormat.CurrencyDecimalSeparator=".";
            string result="";
            // GetCue(0) is read below without a check, so at least one cue must exist;
            // ResetBeamTimeline leaves exactly one.
            int cueCount=beams_timeline.GetCueCount();
            int activeCues=0;
            // Counting starts at index 1 because cue 0's value is always written as the first
            // value, whether or not its flag is set.
            int i=1;
            float value;
            if(1 < cueCount)
            {
                do
                {
                    // A later cue counts only if its modifier flag for this id is set. Cues that
                    // only change other parameters are skipped, both here and in the loop below.
                    if(HaveBeamCueID(beams_timeline.GetCue(i),id))
                    {
                        activeCues++;
                    }
                    i++;
                }while(i < cueCount);
            }
            int previousTime;
            // first transition followed by the count of the value/delta pairs that follow
            value=ReadBeamCueFloatValue(beams_timeline.GetCue(0),id);
            // If cue 0 lacks the modifier for id, ReadBeamCueFloatValue returns 0 and the first
            // value is written as 0.
            result=com+"*"+car+Convert.ToString(value,localizedFormat)+"*"+Convert.ToString(activeCues);
            // Deltas are measured from the last written cue, so a skipped cue does not split the
            // interval. Active cues at 0 and 30 with an inactive one at 20 give a single delta of
            // 30.
            previousTime=beams_timeline.GetCue(0).Time;
            for(i=1;i < cueCount;i++)
            {
                if(HaveBeamCueID(beams_timeline.GetCue(i),id))
                {
                    int cueTime;
                    value=ReadBeamCueFloatValue(beams_timeline.GetCue(i),id);
                    cueTime=beams_timeline.GetCue(i).Time;
                    // The culture-independent format writes '.' as the decimal point, which is the
                    // form ReadFloatTransition parses with InvariantCulture.
                    result=result+"*"+Convert.ToString(value,localizedFormat)+"*"+Convert.ToString(cueTime-previousTime);
                    previousTime=cueTime;
                }
            }
            return result;
        }
        /// <summary>
        /// Integer version of the writer: the same counting and delta walk, with values from
        /// ReadBeamCueIntegerValue, so float fields are written truncated, and a tilt of 12.7
        /// appears as "12".
        /// </summary>
        string WriteIntegerTransition(string com,string car,int id)
        {
            var localizedFormat = new NumberFormatInfo();
            localizedFormat.CurrencyDecimalSeparator=".";
            string result="";
            int cueCount=beams_timeline.GetCueCount();
            int activeCues=0;
            int i=1;
            int value;
            if(1 < cueCount)
            {
                do
                {
                    if(HaveBeamCueID(beams_timeline.GetCue(i),id))
                    {
                        activeCues++;
                    }
                    i++;
                }while(i < cueCount);
            }
            int previousTime;
            // first transition followed by the count of the value/delta pairs that follow
            value=ReadBeamCueIntegerValue(beams_timeline.GetCue(0),id);
            result=com+"*"+car+Convert.ToString(value,localizedFormat)+"*"+Convert.ToString(activeCues);
            previousTime=beams_timeline.GetCue(0).Time;
            for(i=1;i < cueCount;i++)
            {
                if(HaveBeamCueID(beams_timeline.GetCue(i),id))
                {
                    int cueTime;
                    value=ReadBeamCueIntegerValue(beams_timeline.GetCue(i),id);
                    cueTime=beams_timeline.GetCue(i).Time;
                    result=result+"*"+Convert.ToString(value,localizedFormat)+"*"+Convert.ToString(cueTime-previousTime);
                    previousTime=cueTime;
                }
            }
            return result;
        }

        /// <summary>
        /// Hexadecimal version of the writer: the same walk, with each value formatted by
        /// FromIntToHexString instead of in decimal.
        /// </summary>
        string WriteHexadecimalTransition(string com,string car,int id)
        {
            var localizedFormat = new NumberFormatInfo();
            localizedFormat.CurrencyDecimalSeparator=".";
            string result="";
            int cueCount=beams_timeline.GetCueCount();
            int activeCues=0;
            int i=1;
            int value;
            if(1 < cueCount)
            {
                do
                {
                    if(HaveBeamCueID(beams_timeline.GetCue(i),id))
                    {
                        activeCues++;
                    }
                    i++;
                }while(i < cueCount);
            }
            int previousTime;
            // first transition followed by the count of the value/delta pairs that follow
            value=ReadBeamCueIntegerValue(beams_timeline.GetCue(0),id);
            result=com+"*"+car+FromIntToHexString(value,6)+"*"+Convert.ToString(activeCues);
            previousTime=beams_timeline.GetCue(0).Time;
            for(i=1;i < cueCount;i++)
            {
                if(HaveBeamCueID(beams_timeline.GetCue(i),id))
                {
                    int cueTime;
                    value=ReadBeamCueIntegerValue(beams_timeline.GetCue(i),id);
                    cueTime=beams_timeline.GetCue(i).Time;
                    result=result+"*"+FromIntToHexString(value,6)+"*"+Convert.ToString(cueTime-previousTime);
                    previousTime=cueTime;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the field for id only when that group's modifier is set, and 0 otherwise,
        /// including for ids outside 0 to 7. A flag-off cue and a genuine value of 0 therefore look
        /// the same here, which is why the writers test HaveBeamCueID separately for later cues.
        /// </summary>
        float ReadBeamCueFloatValue(VSDComponents.TimelineCue cue, int id)
        {
            BeamCue beamCue;
            beamCue=cue.Tag as BeamCue;
            switch(id)
            {
                case 0:
                    if(beamCue.angleModifier)
                    {
                        return beamCue.tilt;
                    }
                    break;
                case 1:
                    if(beamCue.angleModifier)
                    {
                        return beamCue.pan;
                    }
                    break;
                case 2:
                    if(beamCue.angleModifier)
                    {
                        return beamCue.side;
                    }
                    break;
                case 3:
                    if(beamCue.colorModifier)
                    {
                        return beamCue.color;
                    }
                    break;
                case 4:
                    if(beamCue.diameterModifier)
                    {
                        return beamCue.startDiameter;
                    }
                    break;
                case 5:
                    if(beamCue.diameterModifier)
                    {
                        return beamCue.endDiameter;
                    }
                    break;
                case 6:
                    if(beamCue.lengthModifier)
                    {
                        return beamCue.length;
                    }
                    break;
                case 7:
                    if(beamCue.brightnessModifier)
                    {
                        return beamCue.brightness;
                    }
                    break;
            }
            return 0;
        }
        /// <summary>
        /// Same lookup as ReadBeamCueFloatValue, but float fields are truncated toward zero, so
        /// 45.9 gives 45 and -2.5 gives -2.
        /// </summary>
        int ReadBeamCueIntegerValue(VSDComponents.TimelineCue cue, int id)
        {
            BeamCue beamCue;
            beamCue=cue.Tag as BeamCue;
            switch(id)
            {
                case 0:
                    if(beamCue.angleModifier)
                    {
                        return (int)beamCue.tilt;
                    }
                    break;
                case 1:
                    if(beamCue.angleModifier)
                    {
                        return (int)beamCue.pan;
                    }
                    break;
                case 2:
                    if(beamCue.angleModifier)
                    {
                        return (int)beamCue.side;
                    }
                    break;
                case 3:
                    if(beamCue.colorModifier)
                    {
                        return beamCue.color;
                    }
                    break;
                case 4:
                    if(beamCue.diameterModifier)
                    {
                        return (int)beamCue.startDiameter;
                    }
                    break;
                case 5:
                    if(beamCue.diameterModifier)
                    {
                        return (int)beamCue.endDiameter;
                    }
                    break;
                case 6:
                    if(beamCue.lengthModifier)
                    {
                        return (int)beamCue.length;
                    }
                    break;
                case 7:
                    if(beamCue.brightnessModifier)
                    {
                        return beamCue.brightness;
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Because ids 0 to 2 share angleModifier and 4 and 5 share diameterModifier, a cue that
        /// set only tilt also counts as having pan and side. The writers then emit its pan and side
        /// fields with whatever values they hold. Ids outside 0 to 7 give false.
        /// </summary>
        bool HaveBeamCueID(VSDComponents.TimelineCue cue,int id)
        {
            BeamCue beamCue;
            beamCue=cue.Tag as BeamCue;
            switch(id)
            {
                case 0:
                    if(beamCue.angleModifier)
                    {
                        return true;
                    }
                    break;
                case 1:
                    if(beamCue.angleModifier)
                    {
                        return true;
                    }
                    break;
                case 2:
                    if(beamCue.angleModifier)
                    {
                        return true;
                    }
                    break;
                case 3:
                    if(beamCue.colorModifier)
                    {
                        return true;
                    }
                    break;
                case 4:
                    if(beamCue.diameterModifier)
                    {
                        return true;
                    }
                    break;
                case 5:
                    if(beamCue.diameterModifier)
                    {
                        return true;
                    }
                    break;
                case 6:
                    if(beamCue.lengthModifier)
                    {
                        return true;
                    }
                    break;
                case 7:
                    if(beamCue.brightnessModifier)
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }
        /// <summary>
        /// Writes the cross product u × v to pa, pb and pc and scales it to unit length. Example:
        /// u=(1,0,0) and v=(0,1,0) give (0,0,1). Parallel or zero vectors produce a zero-length
        /// product, which the check below leaves as (0,0,0) rather than dividing by zero.
        /// </summary>
        unsafe void GetNormal(float ux,float uy,float uz,float vx,float vy,float vz,float *pa, float *pb, float *pc)
        {
            float length;

            *pa = uy*vz-uz*vy;
            *pb = uz*vx-ux*vz;
            *pc = ux*vy-uy*vx;
            // The terms are summed in a different order, but this is the plain Euclidean length of
            // the product.
            length = (float)Math.Sqrt( (*pb)*(*pb) + (*pa)*(*pa) + (*pc) * (*pc) );
            if (length != 0.0f)
            {
                *pa/=length;
                *pb/=length;
                *pc/=length;
            }
        }

        /// <summary>
        /// Evaluates the plane equation ax+by+cz+d at (x,y,z). With a unit normal, such as one from
        /// GetNormal, this is the signed distance: normal (0,0,1), d=-5 and z=8 give 3, positive on
        /// the side the normal points to.
        /// </summary>
        float GetPlaneDistance(float pa, float pb, float pc, float pd, float x, float y, float z)
        {
            return pa*x+pb*y+pc*z+pd;
        }
        // methods for support with the viewport UI
        void ResetBeamTimeline()
        {
            // The starting cue has every modifier group on, so HaveBeamCueID is true for all eight
            // ids on it and each writer finds a real value in cue 0.
            VSDComponents.TimelineCue cue;
            BeamCue beamCue = new BeamCue();
            beamCue.angleModifier=true;
            beamCue.brightnessModifier=true;
            beamCue.colorModifier=true;
            beamCue.diameterModifier=true;
            beamCue.lengthModifier=true;
            beamCue.pan = 0.0F;
            beamCue.tilt = 90F;
            beamCue.side = 0.0F;
            beamCue.brightness = 100;
            beamCue.color = 0xFFFFFF;
            beamCue.startDiameter = 0.0F;
            beamCue.endDiameter = 10F;
            beamCue.length = 100.0F;
            cue = new TimelineCue();
            cue.Tag = beamCue;
            // Clearing before adding leaves exactly this cue, which the Write methods read as cue
            // 0.
            beams_timeline.ClearCues();
            beams_timeline.AddCue(cue);
        }
        void ResetObjectTimeline()
        {
            // Unlike the beam reset, no default cue is added, so the object timeline is left
            // empty.
            objects_timeline.ClearCues();
        }
        void SelectAllObjects()
        {
            // Does nothing when no MDI child is active.
            if(ActiveMdiChild!=null)
            {
                SiteForm form = this.ActiveMdiChild as SiteForm;
                unsafe
                {
                    // The native site is looked up by the window's Text, so this resolves the site
                    // shown in the active window.
                    MiveBex_Fireworks.Positions.Site *site=(MiveBex_Fireworks.Positions.Site *)GetSitePointer(form.Text);

                    // deselect all other objects
                    form.selectedObjects.Clear();
                    // The selection was cleared just before, so the list holds only what
                    // SelectAllObjects_P adds while starting from the site's root node.
                    SelectAllObjects_P(site->GetRootNode(),form);
                }
 
                // The flag is true only around UpdateSelectionOnObjectDatabase and is reset
                // straight after, so any code that checks it sees true only during that update.
                form.preventFromAfterSelectChange=true;
                UpdateSelectionOnObjectDatabase(form);
                form.preventFromAfterSelectChange=false;

                // The redraw comes last so that every viewport shows the final selection.
                form.RedrawAllViewports();
            }
        }

        /// <summary>
        /// Holds a copy of the selected hierarchy node in copiedRootNode, then removes the node
        /// from the site. Any previous copy is destroyed first, so only one copied tree is kept.
        /// The active child must be a SiteForm, and at least one tree node must be selected,
        /// because SelectedNodes[0] is read without a check.
        /// </summary>
        void CutSelectedNode()
        {
            unsafe
            {
                MiveBex_Framework.Collections.String *pgString;
                MiveBex_Fireworks.Positions.ObjectHierarchyNode *node;
                if(copiedRootNode!=null)
                {
                    DestroyHierarchyTree(copiedRootNode);
                    copiedRootNode=null;
                }
                SiteForm form=ActiveMdiChild as SiteForm;
                // The selected tree node's text becomes a native string used as the lookup key. It
                // is released at the end with Destroy followed by Module1.delete.
                pgString=(MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString( (this.objectHierarchy_ultraTree.SelectedNodes[0]).Text);
                node=((MiveBex_Fireworks.Positions.Site*)GetSitePointer(form.Text))->FindNode(pgString);
                // The copy must be made before RemoveNode, because it is taken from the node that
                // RemoveNode then takes out of the tree.
                copiedRootNode=CopyHierarchyNode_P(node,((MiveBex_Fireworks.Positions.Site*)GetSitePointer(form.Text))->GetTree());
                ((MiveBex_Fireworks.Positions.Site*)GetSitePointer(form.Text))->RemoveNode(pgString);
                if(pgString!=null)
                {
                    pgString->Destroy();
                    Module1.delete(pgString);
                }
                
            }
        }

        void PasteSelectedNode()
        {
            unsafe
            {
                MiveBex_Framework.Collections.String *pgString;
                MiveBex_Fireworks.Positions.ObjectHierarchyNode *node;
                SiteForm form=ActiveMdiChild as SiteForm;
                // copiedRootNode is not cleared here, so one cut can be pasted several times; each
                // paste hands it, with the found target node, to DuplicateHierarchyTree_P.
                pgString=(MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString( (this.objectHierarchy_ultraTree.SelectedNodes[0]).Text);
                node=((MiveBex_Fireworks.Positions.Site*)GetSitePointer(form.Text))->FindNode(pgString);
                DuplicateHierarchyTree_P(node,copiedRootNode,((MiveBex_Fireworks.Positions.Site*)GetSitePointer(form.Text))->GetTree());
                if(pgString!=null)
                {
                    pgString->Destroy();
                    Module1.delete(pgString);
                }
            }
        }

        /// <summary>
        /// Rotates the point in place by rotAngle radians within one coordinate plane. Each branch
        /// reads the saved original coordinates, so when several flags are set the last matching
        /// branch (YZ, then XZ, then XY) decides the result and the rotations do not compose.
        /// Example: XY with π/2 maps (1,0,0) to (0,1,0). With no flag set the point is unchanged.
        /// </summary>
        unsafe void RotateAroundWorldAxis(bool rotXY, bool rotXZ, bool rotYZ, float *x, float *y, float *z, float rotAngle)
        {
            float cos_theta,sin_theta,intX,intY,intZ;
            // The saved copies are needed because the outputs are the inputs; writing *x first
            // would change the value used to compute *y.
            intX=*x;
            intY=*y;
            intZ=*z;
            if(rotXY)
            {
                cos_theta = (float)Math.Cos(rotAngle);
                sin_theta = (float)Math.Sin(rotAngle);
                *x = cos_theta*intX-sin_theta*intY;
                *y = sin_theta*intX+cos_theta*intY;
                *z = intZ;
            }
            if(rotXZ)
            {
                cos_theta = (float)Math.Cos(rotAngle);
                sin_theta = (float)Math.Sin(rotAngle);
                *x = cos_theta*intX-sin_theta*intZ;
                *y = intY;
                *z = sin_theta*intX+cos_theta*intZ;
            }
            if(rotYZ)
            {
                *x = intX;
                cos_theta = (float)Math.Cos(rotAngle);
                sin_theta = (float)Math.Sin(rotAngle);
                *y = cos_theta*intY-sin_theta*intZ;
                *z = sin_theta*intY+cos_theta*intZ;
            }
        }

        public bool IsObjectTransitionsActive()
        {
            // Reads the check box state at the time of the call.
            return showObjectTransitions_ultraCheckEditor.Checked;
        }
        public bool IsBeamTransitionsActive()
        {
            return showBeamTransitions_ultraCheckEditor.Checked;
        }

        public VSDComponents.Timeline GetObjectsTimeline()
        {
            // Gives other windows access to the object timeline that ImportObjectCommandString
            // fills.
            return objects_timeline;
        }
        public VSDComponents.Timeline GetBeamsTimeline()
        {
            return beams_timeline;
        }

        public string GetObjectToModifyName()
        {
            // Returns the combo box text, which ImportObjectCommandString sets to the imported
            // object's name.
            return objectToModify_comboBox.Text;
        }
        public string GetPositionNameForBeam()
        {
            // Returns the combo box text as it stands, which may be empty.
            return startingPosition_comboBox.Text;
        }
    }
}
