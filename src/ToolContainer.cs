/*
 * Copies the option panels designed on this form into other containers and fills their captions
 * with localized text. Each public Create method hands one designer panel to CopyPanel, which
 * clones each child through CloneControl and shifts it down before adding it to the caller's
 * control. CloneControl picks a per-type clone method by the control's short type name, and
 * CloneGroupBox calls back into it for nested children. Clones copy Text when they are made, so
 * LoadMessages has to run before a Create call if the copy is to carry localized captions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace QuaviVel
{
  public partial class ToolContainer : Form
  {
    /// <summary>
    /// Builds a new TextBox that takes only position, name, size, text and tab order from the
    /// source. Font, read-only state, event handlers and the rest stay at their defaults on the
    /// clone.
    /// </summary>
    private TextBox CloneTextBox(TextBox source)
    {
      TextBox dest = new TextBox();

      dest.Location = source.Location;
      dest.Name = source.Name;
      dest.Size = source.Size;
      dest.Text = source.Text;
      dest.TabIndex = source.TabIndex;

      return dest;
    }

    /// <summary>
    /// Copies the same five properties as the other clone methods, but sets BackColor to
    /// Transparent whatever the source's colour was, so the label shows whatever is painted behind
    /// it in the destination.
    /// </summary>
    private Label CloneLabel(Label source)
    {
      Label dest = new Label();

      dest.Location = source.Location;
      dest.Name = source.Name;
      dest.Size = source.Size;
      dest.Text = source.Text;
      dest.BackColor = Color.Transparent;
      dest.TabIndex = source.TabIndex;

      return dest;
    }

    /// <summary>
    /// Checked is not copied, so every cloned radio button starts unchecked. Radio buttons placed
    /// in the same parent act as one exclusive group, so clones that land in the same destination
    /// container share a group.
    /// </summary>
    private RadioButton CloneRadioButton(RadioButton source)
    {
      RadioButton dest = new RadioButton();

      dest.Location = source.Location;
      dest.Name = source.Name;
      dest.Text = source.Text;
      dest.Size = source.Size;
      dest.BackColor = Color.Transparent;
      dest.TabIndex = source.TabIndex;

      return dest;
    }

    /// <summary>
    /// Clones the box and then each child in turn, so a nested layout is copied as a whole tree.
    /// </summary>
    private GroupBox CloneGroupBox(GroupBox source)
    {
      GroupBox dest = new GroupBox();

      dest.Location = source.Location;
      dest.Name = source.Name;
      dest.Text = source.Text;
      dest.Size = source.Size;
      // TabStop is turned off so that tabbing moves through the box's children rather than
      // stopping on the frame.
      dest.TabStop = false;
      dest.BackColor = Color.Transparent;
      dest.TabIndex = source.TabIndex;
      // Children are added with their original coordinates, which are relative to the group box.
      // Only the top-level controls handled by CopyPanel get the vertical shift.
      for (int i = 0; i < source.Controls.Count; i++)
      {
        dest.Controls.Add(CloneControl(source.Controls[i]));
      }

      return dest;
    }

    /// <summary>
    /// Copies the list entries as well as the basic properties. SelectedIndex is not copied; only
    /// the edit text is carried over through Text.
    /// </summary>
    private ComboBox CloneComboBox(ComboBox source)
    {
      ComboBox dest = new ComboBox();

      dest.Location = source.Location;
      dest.Name = source.Name;
      dest.Text = source.Text;
      dest.Size = source.Size;
      dest.TabIndex = source.TabIndex;
      // Adds each entry object from the source list itself, so reference-type items are shared by
      // both lists rather than duplicated. An empty source list leaves the clone empty.
      for (int i = 0; i < source.Items.Count; i++)
      {
        dest.Items.Add(source.Items[i]);
      }

      return dest;
    }

    /// <summary>
    /// CheckState is not copied, so the clone always starts unchecked, whatever the source shows.
    /// </summary>
    private CheckBox CloneCheckBox(CheckBox source)
    {
      CheckBox dest = new CheckBox();

      dest.Location = source.Location;
      dest.Name = source.Name;
      dest.Text = source.Text;
      dest.Size = source.Size;
      dest.BackColor = Color.Transparent;
      dest.TabIndex = source.TabIndex;

      return dest;
    }

    /// <summary>
    /// Like the labels, the clone gets a transparent BackColor, and its Click handlers are not
    /// carried over.
    /// </summary>
    private Button CloneButton(Button source)
    {
      Button dest = new Button();

      dest.Location = source.Location;
      dest.Name = source.Name;
      dest.Text = source.Text;
      dest.Size = source.Size;
      dest.BackColor = Color.Transparent;
      dest.TabIndex = source.TabIndex;

      return dest;
    }

    /// <summary>
    /// The Infragistics clones leave BackColor alone, so they keep the library's default appearance
    /// and not the transparent look given to the standard controls.
    /// </summary>
    private UltraLabel CloneUltraLabel(UltraLabel source)
    {
      UltraLabel dest = new UltraLabel();

      dest.Location = source.Location;
      dest.Name = source.Name;
      dest.Text = source.Text;
      dest.Size = source.Size;
      dest.TabIndex = source.TabIndex;

      return dest;
    }

    private UltraButton CloneUltraButton(UltraButton source)
    {
      UltraButton dest = new UltraButton();

      dest.Location = source.Location;
      dest.Name = source.Name;
      dest.Text = source.Text;
      dest.Size = source.Size;
      dest.TabIndex = source.TabIndex;

      return dest;
    }

    /// <summary>
    /// The checked state is not copied, so the clone starts in the editor's default state.
    /// </summary>
    private UltraCheckEditor CloneUltraCheckEditor(UltraCheckEditor source)
    {
      UltraCheckEditor dest = new UltraCheckEditor();

      dest.Location = source.Location;
      dest.Name = source.Name;
      dest.Text = source.Text;
      dest.Size = source.Size;
      dest.TabIndex = source.TabIndex;

      return dest;
    }

    private UltraTextEditor CloneUltraTextEditor(UltraTextEditor source)
    {
      UltraTextEditor dest = new UltraTextEditor();

      dest.Location = source.Location;
      dest.Name = source.Name;
      dest.Text = source.Text;
      dest.Size = source.Size;
      dest.TabIndex = source.TabIndex;

      return dest;
    }

    /// <summary>
    /// Dispatches on the exact short name of the runtime type. A derived class whose name differs
    /// does not match any branch; for example a LinkLabel's name is "LinkLabel" rather than
    /// "Label". Such a control falls through to the end. Order does not matter because each name is
    /// tested for full equality.
    /// </summary>
    private Control CloneControl(Control source)
    {
      if (String.Compare(source.GetType().Name, "Label") == 0)
        return CloneLabel(source as Label);

      if (String.Compare(source.GetType().Name, "TextBox") == 0)
        return CloneTextBox(source as TextBox);

      if (String.Compare(source.GetType().Name, "RadioButton") == 0)
        return CloneRadioButton(source as RadioButton);

      if (String.Compare(source.GetType().Name, "GroupBox") == 0)
        return CloneGroupBox(source as GroupBox);

      if (String.Compare(source.GetType().Name, "ComboBox") == 0)
        return CloneComboBox(source as ComboBox);

      if (String.Compare(source.GetType().Name, "CheckBox") == 0)
        return CloneCheckBox(source as CheckBox);

      if (String.Compare(source.GetType().Name, "Button") == 0)
        return CloneButton(source as Button);

      if (String.Compare(source.GetType().Name, "UltraLabel") == 0)
        return CloneUltraLabel(source as UltraLabel);

      if (String.Compare(source.GetType().Name, "UltraButton") == 0)
        return CloneUltraButton(source as UltraButton);

      if (String.Compare(source.GetType().Name, "UltraCheckEditor") == 0)
        return CloneUltraCheckEditor(source as UltraCheckEditor);

      if (String.Compare(source.GetType().Name, "UltraTextEditor") == 0)
        return CloneUltraTextEditor(source as UltraTextEditor);

      // Any type not listed above gives null. CopyPanel reads the Location of each result, so
      // every direct child of a source panel has to be one of these types.
      return null;
    }

    /// <summary>
    /// Appends clones of the source panel's direct children to destPanel. The destination can be
    /// any Control, not just a Panel. The source panel itself is left unchanged.
    /// </summary>
    private void CopyPanel(Control destPanel, Panel sourcePanel)
    {
      Control ctl;

      // Because the loop reads sourcePanel.Controls while adding only to destPanel, the count it
      // walks does not change during the copy.
      for (int i = 0; i < sourcePanel.Controls.Count; i++)
      {
        ctl = CloneControl(sourcePanel.Controls[i]);
        // Moves each top-level clone 32 pixels down and keeps its X. For example, a control at (8,
        // 10) in the source lands at (8, 42) in the destination.
        ctl.Location = new Point(ctl.Location.X, ctl.Location.Y + 32);
        // Adds to the controls already in the destination without clearing them first. Calling the
        // same Create method twice therefore stacks a second set of controls with the same names.
        destPanel.Controls.Add(ctl);
      }
    }

    /// <summary>
    /// Each public Create method below fills the caller's container with a copy of one fixed
    /// designer panel. Only the panel field differs from one method to the next.
    /// </summary>
    public void CreateMakePositionSinglePanel(Control destPanel)
    {
      CopyPanel(destPanel, tool_makePositionSingle_panel);
    }

    public void CreateMakePositionArrayPanel(Control destPanel)
    {
      CopyPanel(destPanel, tool_makePositionArray_panel);
    }

    public void CreateMakePositionLinePanel(Control destPanel)
    {
      CopyPanel(destPanel, tool_makePositionLine_panel);
    }

    public void CreateMakePositionCirclePanel(Control destPanel)
    {
      CopyPanel(destPanel, tool_makePositionCircle_panel);
    }

    public void CreateGetMeasurePanel(Control destPanel)
    {
      CopyPanel(destPanel, tool_getMeasure_panel);
    }

    public void CreateRotatePositionsPanel(Control destPanel)
    {
      CopyPanel(destPanel, tool_rotatePositions_panel);
    }

    public void CreateMoveBackgroundPanel(Control destPanel)
    {
      CopyPanel(destPanel, tool_moveBackground_panel);
    }

    public void CreateResizeBackgroundPanel(Control destPanel)
    {
      CopyPanel(destPanel, tool_resizeBackground_panel);
    }

    public void CreateSetStageSizePanel(Control destPanel)
    {
      CopyPanel(destPanel, tool_setStageSize_panel);
    }

    public void CreateMoveRotateObjectsPanel(Control destPanel)
    {
      CopyPanel(destPanel, tool_moveRotateObjects_panel);
    }

    public void CreateRelinkPositionsPanel(Control destPanel)
    {
      CopyPanel(destPanel, tool_relinkPositions_panel);
    }

    public void CreateResizePositionsPanel(Control destPanel)
    {
      CopyPanel(destPanel, tool_resizePositions_panel);
    }

    /// <summary>
    /// Sets the caption of each named option control from messages.getMessage by key. It changes
    /// only the controls on this form. Clones made earlier keep the text they had when they were
    /// copied, so this has to run before the Create methods if the copies are to show these
    /// captions.
    /// </summary>
    public void LoadMessages()
    {
      // Several keys are reused across tools: GeneralProperties, VectorsCreation, Pan, Tilt and
      // Custom give the same wording on each make-position panel.
      option_makePositionSingle_generalProperties_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_GeneralProperties");
      option_makePositionSingle_positionName_label.Text = messages.getMessage("Frm3DPToolContainerForm_PositionName");
      option_makePositionSingle_vectorsCreation_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_VectorsCreation");
      option_makePositionSingle_polygonRelated_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_PolygonRelated");
      option_makePositionSingle_custom_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_Custom");
      option_makePositionSingle_pan_label.Text = messages.getMessage("Frm3DPToolContainerForm_Pan");
      option_makePositionSingle_tilt_label.Text = messages.getMessage("Frm3DPToolContainerForm_Tilt");

      option_makePositionArray_generalProperties_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_GeneralProperties");
      option_makePositionArray_positionFormatString_label.Text = messages.getMessage("Frm3DPToolContainerForm_PositionFormatString");
      option_makePositionArray_positionsByCount_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_PositionsByCount");
      option_makePositionArray_strideCount_label.Text = messages.getMessage("Frm3DPToolContainerForm_StrideCount");
      option_makePositionArray_extrudeCount_label.Text = messages.getMessage("Frm3DPToolContainerForm_ExtrudeCount");
      option_makePositionArray_positionsByMeasures_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_PositionsByMeasures");
      option_makePositionArray_stride_label.Text = messages.getMessage("Frm3DPToolContainerForm_Stride");
      option_makePositionArray_extrude_label.Text = messages.getMessage("Frm3DPToolContainerForm_Extrude");
      option_makePositionArray_vectorsCreation_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_VectorsCreation");
      option_makePositionArray_tilt_label.Text = messages.getMessage("Frm3DPToolContainerForm_Tilt");
      option_makePositionArray_pan_label.Text = messages.getMessage("Frm3DPToolContainerForm_Pan");
      option_makePositionArray_custom_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_Custom");
      option_makePositionArray_polygonRelated_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_PolygonRelated");

      option_getMeasure_general_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_General");
      option_getMeasure_strideMeasure_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_StrideMeasure");
      option_getMeasure_lazoMeasure_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_LazoMeasure");
      option_getMeasure_measure_label.Text = messages.getMessage("Frm3DPToolContainerForm_Measure");

      option_makePositionLine_generalProperties_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_GeneralProperties");
      option_makePositionLine_positionFormatString_label.Text = messages.getMessage("Frm3DPToolContainerForm_PositionFormatString");
      option_makePositionLine_typeOfCreation_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_TypeOfCreation");
      option_makePositionLine_simpleLines_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_SimpleLines");
      option_makePositionLine_lazo_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_Lazo");
      option_makePositionLine_measured_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_Measured");
      option_makePositionLine_count_label.Text = messages.getMessage("Frm3DPToolContainerForm_Count");
      option_makePositionLine_measure_label.Text = messages.getMessage("Frm3DPToolContainerForm_Measure");
      option_makePositionLine_vectorsCreation_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_VectorsCreation");
      option_makePositionLine_tilt_label.Text = messages.getMessage("Frm3DPToolContainerForm_Tilt");
      option_makePositionLine_pan_label.Text = messages.getMessage("Frm3DPToolContainerForm_Pan");
      option_makePositionLine_custom_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_Custom");
      option_makePositionLine_polygonRelated_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_PolygonRelated");

      option_rotatePositions_rotationReference_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_RotationReference");
      option_rotatePositions_worldOrigin_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_WorldOrigin");
      option_rotatePositions_pivot_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_Pivot");
      option_rotatePositions_themselves_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_Themselves");

      option_resizeBackground_resizeOptions_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_ResizeOptions");
      option_resizeBackground_manual_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_Manual");
      option_resizeBackground_custom_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_Custom");
      // This label is assigned again further down with the Percentage key. That later assignment
      // is the one that stays, so the Percentual text set here is replaced.
      option_resizeBackground_percentage_ultraLabel.Text = messages.getMessage("Frm3DPToolContainerForm_Percentual");
      option_resizeBackground_apply_button.Text = messages.getMessage("Frm3DPToolContainerForm_Apply");
      option_resizeBackground_xResize_ultraCheckEditor.Text = messages.getMessage("Frm3DPToolContainerForm_XResize");
      option_resizeBackground_yResize_ultraCheckEditor.Text = messages.getMessage("Frm3DPToolContainerForm_YResize");
      option_resizeBackground_zResize_ultraCheckEditor.Text = messages.getMessage("Frm3DPToolContainerForm_ZResize");
      option_resizeBackground_percentage_ultraLabel.Text = messages.getMessage("Frm3DPToolContainerForm_Percentage");
      option_resizeBackground_toMeters_ultraLabel.Text = messages.getMessage("Frm3DPToolContainerForm_ToMeters");
      option_resizeBackground_xMeasure_ultraLabel.Text = messages.getMessage("Frm3DPToolContainerForm_XMeasure");
      option_resizeBackground_yMeasure_ultraLabel.Text = messages.getMessage("Frm3DPToolContainerForm_YMeasure");
      option_resizeBackground_zMeasure_ultraLabel.Text = messages.getMessage("Frm3DPToolContainerForm_ZMeasure");
      // The same Apply key labels both the standard apply button and this Infragistics button on
      // the resize-background panel.
      option_resizeBackground_applyToMeters_ultraButton.Text = messages.getMessage("Frm3DPToolContainerForm_Apply");

      option_makePositionCircle_generalProperties_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_GeneralProperties");
      option_makePositionCircle_positionFormatString_label.Text = messages.getMessage("Frm3DPToolContainerForm_PositionFormatString");
      option_makePositionCircle_vectorsCreation_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_VectorsCreation");
      option_makePositionCircle_tilt_label.Text = messages.getMessage("Frm3DPToolContainerForm_Tilt");
      option_makePositionCircle_pan_label.Text = messages.getMessage("Frm3DPToolContainerForm_Pan");
      option_makePositionCircle_custom_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_Custom");
      option_makePositionCircle_polygonRelated_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_PolygonRelated");
      option_makePositionCircle_typeOfCreation_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_TypeOfCreation");
      option_makePositionCircle_circle_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_Circle");
      option_makePositionCircle_ellipse_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_Ellipse");
      option_makePositionCircle_arc_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_Arc");
      option_makePositionCircle_pointingToCenter_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_PointingToCenter");
      option_makePositionCircle_vectorPointingToCenter_label.Text = messages.getMessage("Frm3DPToolContainerForm_VectorPointingToCenter");
      option_makePositionCircle_pivotType_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_PivotType");
      option_makePositionCircle_direct_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_Direct");
      option_makePositionCircle_existingPosition_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_ExistingPosition");
      option_makePositionCircle_position_label.Text = messages.getMessage("Frm3DPToolContainerForm_Position");
      option_makePositionCircle_countingAndMeasures_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_CountingAndMeasures");
      option_makePositionCircle_positionsByCount_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_PositionsByCount");
      option_makePositionCircle_count_label.Text = messages.getMessage("Frm3DPToolContainerForm_Count");
      option_makePositionCircle_positionsByMeasures_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_PositionsByMeasures");
      option_makePositionCircle_measure_label.Text = messages.getMessage("Frm3DPToolContainerForm_Measure");

      option_setStageSize_general_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_General");
      option_setStageSize_measureToSet_label.Text = messages.getMessage("Frm3DPToolContainerForm_MeasureToSet");

      option_rotatePositions_typeOfRotation_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_TypeOfRotation");
      option_rotatePositions_xyPlane_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_XYPlane");
      option_rotatePositions_xzPlane_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_XZPlane");
      option_rotatePositions_yzPlane_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_YZPlane");
      // All three swap buttons get the same SwapVectors caption. Only their position on the panel
      // tells the planes apart.
      option_rotatePositions_swapXYVectors_button.Text = messages.getMessage("Frm3DPToolContainerForm_SwapVectors");
      option_rotatePositions_swapXZVectors_button.Text = messages.getMessage("Frm3DPToolContainerForm_SwapVectors");
      option_rotatePositions_swapYZVectors_button.Text = messages.getMessage("Frm3DPToolContainerForm_SwapVectors");
      option_rotatePositions_positionBase_checkBox.Text = messages.getMessage("Frm3DPToolContainerForm_PositionBase");

      option_moveBackground_moveOptions_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_MoveOptions");
      option_moveBackground_movePositionsToo_checkBox.Text = messages.getMessage("Frm3DPToolContainerForm_MovePositionsToo");
      option_moveRotateObjects_xVector_ultraLabel.Text = messages.getMessage("Frm3DPToolContainerForm_XVector");
      option_moveRotateObjects_yVector_ultraLabel.Text = messages.getMessage("Frm3DPToolContainerForm_YVector");
      option_moveRotateObjects_zVector_ultraLabel.Text = messages.getMessage("Frm3DPToolContainerForm_ZVector");
      option_moveRotateObjects_typeOfMovementRotation_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_TypeOfMovementRotation");
      option_moveRotateObjects_existingPosition_ultraLabel.Text = messages.getMessage("Frm3DPToolContainerForm_ExistingPosition");
      // Four buttons on the move/rotate panel share the Apply caption, one general and one for
      // each axis.
      option_moveRotateObjects_apply_ultraButton.Text = messages.getMessage("Frm3DPToolContainerForm_Apply");
      option_moveRotateObjects_applyX_ultraButton.Text = messages.getMessage("Frm3DPToolContainerForm_Apply");
      option_moveRotateObjects_applyY_ultraButton.Text = messages.getMessage("Frm3DPToolContainerForm_Apply");
      option_moveRotateObjects_applyZ_ultraButton.Text = messages.getMessage("Frm3DPToolContainerForm_Apply");

      option_relinkPositions_sensibility_ultraLabel.Text = messages.getMessage("Frm3DPToolContainerForm_Sensibility");
      option_relinkPositions_options_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_Options");
      option_relinkPositions_relink_ultraButton.Text = messages.getMessage("Frm3DPToolContainerForm_Relink");

      option_resizePositions_pivotType_groupBox.Text = messages.getMessage("Frm3DPToolContainerForm_PivotType");
      option_resizePositions_directZoomIn_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_DirectZoomIn");
      option_resizePositions_directZoomOut_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_DirectZoomOut");
      option_resizePositions_existingPosition_radioButton.Text = messages.getMessage("Frm3DPToolContainerForm_ExistingPosition");
      option_resizePositions_percentage_ultraLabel.Text = messages.getMessage("Frm3DPToolContainerForm_Percentage");
      option_resizePositions_apply_ultraButton.Text = messages.getMessage("Frm3DPToolContainerForm_Apply");
    }

    /// <summary>
    /// The handler is empty, so loading the form does no setup of its own in this method.
    /// </summary>
    private void ToolContainer_Load(object sender, EventArgs e)
    {

    }

    private void option_makePositionArray_generalProperties_groupBox_Enter(object sender, EventArgs e)
    {

    }

    private void option_makePositionCircle_vectorsCreation_groupBox_Enter(object sender, EventArgs e)
    {

    }
  }
}
