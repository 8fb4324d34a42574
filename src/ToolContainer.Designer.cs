namespace QuaviVel
{
    partial class ToolContainer
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tool_makePositionSingle_panel = new System.Windows.Forms.Panel();
            this.option_makePositionSingle_vectorsCreation_groupBox = new System.Windows.Forms.GroupBox();
            this.option_makePositionSingle_tilt_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionSingle_pan_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionSingle_degree2_label = new System.Windows.Forms.Label();
            this.option_makePositionSingle_degree1_label = new System.Windows.Forms.Label();
            this.option_makePositionSingle_tilt_label = new System.Windows.Forms.Label();
            this.option_makePositionSingle_pan_label = new System.Windows.Forms.Label();
            this.option_makePositionSingle_custom_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionSingle_polygonRelated_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionSingle_generalProperties_groupBox = new System.Windows.Forms.GroupBox();
            this.option_makePositionSingle_positionName_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionSingle_positionName_label = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tool_makePositionArray_panel = new System.Windows.Forms.Panel();
            this.option_makePositionArray_vectorsCreation_groupBox = new System.Windows.Forms.GroupBox();
            this.option_makePositionArray_tilt_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionArray_pan_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionArray_degree2_label = new System.Windows.Forms.Label();
            this.option_makePositionArray_degree1_label = new System.Windows.Forms.Label();
            this.option_makePositionArray_tilt_label = new System.Windows.Forms.Label();
            this.option_makePositionArray_pan_label = new System.Windows.Forms.Label();
            this.option_makePositionArray_custom_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionArray_polygonRelated_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionArray_generalProperties_groupBox = new System.Windows.Forms.GroupBox();
            this.option_makePositionArray_positionFormatString_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionArray_extrudeCount_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionArray_strideCount_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionArray_extrude_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionArray_stride_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionArray_m2_label = new System.Windows.Forms.Label();
            this.option_makePositionArray_m1_label = new System.Windows.Forms.Label();
            this.option_makePositionArray_extrude_label = new System.Windows.Forms.Label();
            this.option_makePositionArray_stride_label = new System.Windows.Forms.Label();
            this.option_makePositionArray_positionsByMeasures_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionArray_extrudeCount_label = new System.Windows.Forms.Label();
            this.option_makePositionArray_strideCount_label = new System.Windows.Forms.Label();
            this.option_makePositionArray_positionsByCount_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionArray_positionFormatString_label = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tool_getMeasure_panel = new System.Windows.Forms.Panel();
            this.option_getMeasure_general_groupBox = new System.Windows.Forms.GroupBox();
            this.option_getMeasure_measure_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_getMeasure_meters_label = new System.Windows.Forms.Label();
            this.option_getMeasure_measure_label = new System.Windows.Forms.Label();
            this.option_getMeasure_lazoMeasure_radioButton = new System.Windows.Forms.RadioButton();
            this.option_getMeasure_strideMeasure_radioButton = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.tool_makePositionLine_panel = new System.Windows.Forms.Panel();
            this.option_makePositionLine_vectorsCreation_groupBox = new System.Windows.Forms.GroupBox();
            this.option_makePositionLine_tilt_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionLine_pan_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionLine_degree2_label = new System.Windows.Forms.Label();
            this.option_makePositionLine_degree1_label = new System.Windows.Forms.Label();
            this.option_makePositionLine_tilt_label = new System.Windows.Forms.Label();
            this.option_makePositionLine_pan_label = new System.Windows.Forms.Label();
            this.option_makePositionLine_custom_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionLine_polygonRelated_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionLine_typeOfCreation_groupBox = new System.Windows.Forms.GroupBox();
            this.option_makePositionLine_count_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionLine_measure_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionLine_meters_label = new System.Windows.Forms.Label();
            this.option_makePositionLine_measure_label = new System.Windows.Forms.Label();
            this.option_makePositionLine_count_label = new System.Windows.Forms.Label();
            this.option_makePositionLine_measured_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionLine_lazo_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionLine_simpleLines_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionLine_generalProperties_groupBox = new System.Windows.Forms.GroupBox();
            this.option_makePositionLine_positionFormatString_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionLine_positionFormatString_label = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tool_rotatePositions_panel = new System.Windows.Forms.Panel();
            this.option_rotatePositions_typeOfRotation_groupBox = new System.Windows.Forms.GroupBox();
            this.option_rotatePositions_swapYZVectors_button = new Infragistics.Win.Misc.UltraButton();
            this.option_rotatePositions_swapXZVectors_button = new Infragistics.Win.Misc.UltraButton();
            this.option_rotatePositions_swapXYVectors_button = new Infragistics.Win.Misc.UltraButton();
            this.option_rotatePositions_yzPlane_radioButton = new System.Windows.Forms.RadioButton();
            this.option_rotatePositions_xzPlane_radioButton = new System.Windows.Forms.RadioButton();
            this.option_rotatePositions_xyPlane_radioButton = new System.Windows.Forms.RadioButton();
            this.option_rotatePositions_rotationReference_groupBox = new System.Windows.Forms.GroupBox();
            this.option_rotatePositions_positionBase_checkBox = new System.Windows.Forms.CheckBox();
            this.option_rotatePositions_position_comboBox = new System.Windows.Forms.ComboBox();
            this.option_rotatePositions_themselves_radioButton = new System.Windows.Forms.RadioButton();
            this.option_rotatePositions_pivot_radioButton = new System.Windows.Forms.RadioButton();
            this.option_rotatePositions_worldOrigin_radioButton = new System.Windows.Forms.RadioButton();
            this.tool_resizeBackground_panel = new System.Windows.Forms.Panel();
            this.option_resizeBackground_resizeOptions_groupBox = new System.Windows.Forms.GroupBox();
            this.option_resizeBackground_zMeasure_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_resizeBackground_yMeasure_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_resizeBackground_zMeasure_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.option_resizeBackground_yMeasure_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.option_resizeBackground_xMeasure_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.option_resizeBackground_applyToMeters_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.option_resizeBackground_xMeasure_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_resizeBackground_toMeters_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.option_resizeBackground_percentage_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.option_resizeBackground_zResize_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.option_resizeBackground_yResize_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.option_resizeBackground_xResize_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.option_resizeBackground_resizeFactor_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_resizeBackground_apply_button = new Infragistics.Win.Misc.UltraButton();
            this.option_resizeBackground_custom_radioButton = new System.Windows.Forms.RadioButton();
            this.option_resizeBackground_manual_radioButton = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tool_makePositionCircle_panel = new System.Windows.Forms.Panel();
            this.option_makePositionCircle_countingAndMeasures_groupBox = new System.Windows.Forms.GroupBox();
            this.option_makePositionCircle_measure_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionCircle_count_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionCircle_measure_label = new System.Windows.Forms.Label();
            this.option_makePositionCircle_positionsByMeasures_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionCircle_count_label = new System.Windows.Forms.Label();
            this.option_makePositionCircle_positionsByCount_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionCircle_pivotType_groupBox = new System.Windows.Forms.GroupBox();
            this.option_makePositionCircle_position_comboBox = new System.Windows.Forms.ComboBox();
            this.option_makePositionCircle_position_label = new System.Windows.Forms.Label();
            this.option_makePositionCircle_existingPosition_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionCircle_direct_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionCircle_typeOfCreation_groupBox = new System.Windows.Forms.GroupBox();
            this.option_makePositionCircle_arc_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionCircle_ellipse_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionCircle_circle_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionCircle_vectorsCreation_groupBox = new System.Windows.Forms.GroupBox();
            this.option_makePositionCircle_tilt_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionCircle_pan_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionCircle_vectorPointingToCenter_comboBox = new System.Windows.Forms.ComboBox();
            this.option_makePositionCircle_vectorPointingToCenter_label = new System.Windows.Forms.Label();
            this.option_makePositionCircle_pointingToCenter_radioButton = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.option_makePositionCircle_tilt_label = new System.Windows.Forms.Label();
            this.option_makePositionCircle_pan_label = new System.Windows.Forms.Label();
            this.option_makePositionCircle_custom_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionCircle_polygonRelated_radioButton = new System.Windows.Forms.RadioButton();
            this.option_makePositionCircle_generalProperties_groupBox = new System.Windows.Forms.GroupBox();
            this.option_makePositionCircle_positionFormatString_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_makePositionCircle_positionFormatString_label = new System.Windows.Forms.Label();
            this.tool_setStageSize_panel = new System.Windows.Forms.Panel();
            this.option_setStageSize_general_groupBox = new System.Windows.Forms.GroupBox();
            this.option_setStageSize_measureToSet_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_setStageSize_meters_label = new System.Windows.Forms.Label();
            this.option_setStageSize_measureToSet_label = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tool_moveBackground_panel = new System.Windows.Forms.Panel();
            this.option_moveBackground_moveOptions_groupBox = new System.Windows.Forms.GroupBox();
            this.option_moveBackground_movePositionsToo_checkBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tool_moveRotateObjects_panel = new System.Windows.Forms.Panel();
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox = new System.Windows.Forms.GroupBox();
            this.option_moveRotateObjects_apply_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.option_moveRotateObjects_existingPosition_comboBox = new System.Windows.Forms.ComboBox();
            this.option_moveRotateObjects_existingPosition_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.option_moveRotateObjects_zVector_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.option_moveRotateObjects_yVector_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.option_moveRotateObjects_xVector_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.option_moveRotateObjects_applyZ_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.option_moveRotateObjects_applyY_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.option_moveRotateObjects_applyX_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.option_moveRotateObjects_measureZ_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.option_moveRotateObjects_measureY_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.option_moveRotateObjects_measureX_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.option_moveRotateObjects_measureZ_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_moveRotateObjects_measureY_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_moveRotateObjects_measureX_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tool_relinkPositions_panel = new System.Windows.Forms.Panel();
            this.option_relinkPositions_options_groupBox = new System.Windows.Forms.GroupBox();
            this.option_relinkPositions_relink_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.option_relinkPositions_sensibility_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_relinkPositions_sensibility_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.tool_resizePositions_panel = new System.Windows.Forms.Panel();
            this.option_resizePositions_pivotType_groupBox = new System.Windows.Forms.GroupBox();
            this.option_resizePositions_directZoomOut_radioButton = new System.Windows.Forms.RadioButton();
            this.option_resizePositions_existingPosition_comboBox = new System.Windows.Forms.ComboBox();
            this.option_resizePositions_existingPosition_radioButton = new System.Windows.Forms.RadioButton();
            this.option_resizePositions_directZoomIn_radioButton = new System.Windows.Forms.RadioButton();
            this.option_resizePositions_percentage_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.option_resizePositions_percentage_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_resizePositions_apply_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.label14 = new System.Windows.Forms.Label();
            this.option_moveRotateObjects_rotationAngle_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.option_moveRotateObjects_rotationAngle_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.option_moveRotateObjects_xyPlane_radioButton = new System.Windows.Forms.RadioButton();
            this.option_moveRotateObjects_xzPlane_radioButton = new System.Windows.Forms.RadioButton();
            this.option_moveRotateObjects_yzPlane_radioButton = new System.Windows.Forms.RadioButton();
            this.tool_makePositionSingle_panel.SuspendLayout();
            this.option_makePositionSingle_vectorsCreation_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionSingle_tilt_textBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionSingle_pan_textBox)).BeginInit();
            this.option_makePositionSingle_generalProperties_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionSingle_positionName_textBox)).BeginInit();
            this.tool_makePositionArray_panel.SuspendLayout();
            this.option_makePositionArray_vectorsCreation_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionArray_tilt_textBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionArray_pan_textBox)).BeginInit();
            this.option_makePositionArray_generalProperties_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionArray_positionFormatString_textBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionArray_extrudeCount_textBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionArray_strideCount_textBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionArray_extrude_textBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionArray_stride_textBox)).BeginInit();
            this.tool_getMeasure_panel.SuspendLayout();
            this.option_getMeasure_general_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_getMeasure_measure_textBox)).BeginInit();
            this.tool_makePositionLine_panel.SuspendLayout();
            this.option_makePositionLine_vectorsCreation_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionLine_tilt_textBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionLine_pan_textBox)).BeginInit();
            this.option_makePositionLine_typeOfCreation_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionLine_count_textBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionLine_measure_textBox)).BeginInit();
            this.option_makePositionLine_generalProperties_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionLine_positionFormatString_textBox)).BeginInit();
            this.tool_rotatePositions_panel.SuspendLayout();
            this.option_rotatePositions_typeOfRotation_groupBox.SuspendLayout();
            this.option_rotatePositions_rotationReference_groupBox.SuspendLayout();
            this.tool_resizeBackground_panel.SuspendLayout();
            this.option_resizeBackground_resizeOptions_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_resizeBackground_zMeasure_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_resizeBackground_yMeasure_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_resizeBackground_xMeasure_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_resizeBackground_resizeFactor_textBox)).BeginInit();
            this.tool_makePositionCircle_panel.SuspendLayout();
            this.option_makePositionCircle_countingAndMeasures_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionCircle_measure_textBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionCircle_count_textBox)).BeginInit();
            this.option_makePositionCircle_pivotType_groupBox.SuspendLayout();
            this.option_makePositionCircle_typeOfCreation_groupBox.SuspendLayout();
            this.option_makePositionCircle_vectorsCreation_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionCircle_tilt_textBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionCircle_pan_textBox)).BeginInit();
            this.option_makePositionCircle_generalProperties_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionCircle_positionFormatString_textBox)).BeginInit();
            this.tool_setStageSize_panel.SuspendLayout();
            this.option_setStageSize_general_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_setStageSize_measureToSet_textBox)).BeginInit();
            this.tool_moveBackground_panel.SuspendLayout();
            this.option_moveBackground_moveOptions_groupBox.SuspendLayout();
            this.tool_moveRotateObjects_panel.SuspendLayout();
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_moveRotateObjects_measureZ_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_moveRotateObjects_measureY_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_moveRotateObjects_measureX_ultraTextEditor)).BeginInit();
            this.tool_relinkPositions_panel.SuspendLayout();
            this.option_relinkPositions_options_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_relinkPositions_sensibility_ultraTextEditor)).BeginInit();
            this.tool_resizePositions_panel.SuspendLayout();
            this.option_resizePositions_pivotType_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_resizePositions_percentage_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_moveRotateObjects_rotationAngle_ultraTextEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Make Position Single";
            // 
            // tool_makePositionSingle_panel
            // 
            this.tool_makePositionSingle_panel.Controls.Add(this.option_makePositionSingle_vectorsCreation_groupBox);
            this.tool_makePositionSingle_panel.Controls.Add(this.option_makePositionSingle_generalProperties_groupBox);
            this.tool_makePositionSingle_panel.Location = new System.Drawing.Point(8, 32);
            this.tool_makePositionSingle_panel.Name = "tool_makePositionSingle_panel";
            this.tool_makePositionSingle_panel.Size = new System.Drawing.Size(186, 216);
            this.tool_makePositionSingle_panel.TabIndex = 1;
            // 
            // option_makePositionSingle_vectorsCreation_groupBox
            // 
            this.option_makePositionSingle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionSingle_tilt_textBox);
            this.option_makePositionSingle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionSingle_pan_textBox);
            this.option_makePositionSingle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionSingle_degree2_label);
            this.option_makePositionSingle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionSingle_degree1_label);
            this.option_makePositionSingle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionSingle_tilt_label);
            this.option_makePositionSingle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionSingle_pan_label);
            this.option_makePositionSingle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionSingle_custom_radioButton);
            this.option_makePositionSingle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionSingle_polygonRelated_radioButton);
            this.option_makePositionSingle_vectorsCreation_groupBox.Location = new System.Drawing.Point(8, 72);
            this.option_makePositionSingle_vectorsCreation_groupBox.Name = "option_makePositionSingle_vectorsCreation_groupBox";
            this.option_makePositionSingle_vectorsCreation_groupBox.Size = new System.Drawing.Size(168, 136);
            this.option_makePositionSingle_vectorsCreation_groupBox.TabIndex = 1;
            this.option_makePositionSingle_vectorsCreation_groupBox.TabStop = false;
            this.option_makePositionSingle_vectorsCreation_groupBox.Text = " Vectors Creation";
            // 
            // option_makePositionSingle_tilt_textBox
            // 
            this.option_makePositionSingle_tilt_textBox.AutoSize = true;
            this.option_makePositionSingle_tilt_textBox.Location = new System.Drawing.Point(88, 96);
            this.option_makePositionSingle_tilt_textBox.Name = "option_makePositionSingle_tilt_textBox";
            this.option_makePositionSingle_tilt_textBox.Size = new System.Drawing.Size(48, 24);
            this.option_makePositionSingle_tilt_textBox.TabIndex = 5;
            // 
            // option_makePositionSingle_pan_textBox
            // 
            this.option_makePositionSingle_pan_textBox.AutoSize = true;
            this.option_makePositionSingle_pan_textBox.Location = new System.Drawing.Point(88, 72);
            this.option_makePositionSingle_pan_textBox.Name = "option_makePositionSingle_pan_textBox";
            this.option_makePositionSingle_pan_textBox.Size = new System.Drawing.Size(48, 24);
            this.option_makePositionSingle_pan_textBox.TabIndex = 4;
            // 
            // option_makePositionSingle_degree2_label
            // 
            this.option_makePositionSingle_degree2_label.Location = new System.Drawing.Point(144, 96);
            this.option_makePositionSingle_degree2_label.Name = "option_makePositionSingle_degree2_label";
            this.option_makePositionSingle_degree2_label.Size = new System.Drawing.Size(16, 16);
            this.option_makePositionSingle_degree2_label.TabIndex = 7;
            this.option_makePositionSingle_degree2_label.Text = "°";
            // 
            // option_makePositionSingle_degree1_label
            // 
            this.option_makePositionSingle_degree1_label.Location = new System.Drawing.Point(144, 72);
            this.option_makePositionSingle_degree1_label.Name = "option_makePositionSingle_degree1_label";
            this.option_makePositionSingle_degree1_label.Size = new System.Drawing.Size(16, 16);
            this.option_makePositionSingle_degree1_label.TabIndex = 6;
            this.option_makePositionSingle_degree1_label.Text = "°";
            // 
            // option_makePositionSingle_tilt_label
            // 
            this.option_makePositionSingle_tilt_label.Location = new System.Drawing.Point(8, 100);
            this.option_makePositionSingle_tilt_label.Name = "option_makePositionSingle_tilt_label";
            this.option_makePositionSingle_tilt_label.Size = new System.Drawing.Size(72, 23);
            this.option_makePositionSingle_tilt_label.TabIndex = 3;
            this.option_makePositionSingle_tilt_label.Text = "Tilt:";
            // 
            // option_makePositionSingle_pan_label
            // 
            this.option_makePositionSingle_pan_label.Location = new System.Drawing.Point(8, 76);
            this.option_makePositionSingle_pan_label.Name = "option_makePositionSingle_pan_label";
            this.option_makePositionSingle_pan_label.Size = new System.Drawing.Size(72, 23);
            this.option_makePositionSingle_pan_label.TabIndex = 2;
            this.option_makePositionSingle_pan_label.Text = "Pan:";
            // 
            // option_makePositionSingle_custom_radioButton
            // 
            this.option_makePositionSingle_custom_radioButton.Location = new System.Drawing.Point(8, 40);
            this.option_makePositionSingle_custom_radioButton.Name = "option_makePositionSingle_custom_radioButton";
            this.option_makePositionSingle_custom_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionSingle_custom_radioButton.TabIndex = 3;
            this.option_makePositionSingle_custom_radioButton.Text = "Custom";
            // 
            // option_makePositionSingle_polygonRelated_radioButton
            // 
            this.option_makePositionSingle_polygonRelated_radioButton.Location = new System.Drawing.Point(8, 16);
            this.option_makePositionSingle_polygonRelated_radioButton.Name = "option_makePositionSingle_polygonRelated_radioButton";
            this.option_makePositionSingle_polygonRelated_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionSingle_polygonRelated_radioButton.TabIndex = 2;
            this.option_makePositionSingle_polygonRelated_radioButton.Text = "Polygon Related";
            // 
            // option_makePositionSingle_generalProperties_groupBox
            // 
            this.option_makePositionSingle_generalProperties_groupBox.BackColor = System.Drawing.Color.Transparent;
            this.option_makePositionSingle_generalProperties_groupBox.Controls.Add(this.option_makePositionSingle_positionName_textBox);
            this.option_makePositionSingle_generalProperties_groupBox.Controls.Add(this.option_makePositionSingle_positionName_label);
            this.option_makePositionSingle_generalProperties_groupBox.Location = new System.Drawing.Point(8, 8);
            this.option_makePositionSingle_generalProperties_groupBox.Name = "option_makePositionSingle_generalProperties_groupBox";
            this.option_makePositionSingle_generalProperties_groupBox.Size = new System.Drawing.Size(168, 64);
            this.option_makePositionSingle_generalProperties_groupBox.TabIndex = 0;
            this.option_makePositionSingle_generalProperties_groupBox.TabStop = false;
            this.option_makePositionSingle_generalProperties_groupBox.Text = " General Properties";
            // 
            // option_makePositionSingle_positionName_textBox
            // 
            this.option_makePositionSingle_positionName_textBox.AutoSize = true;
            this.option_makePositionSingle_positionName_textBox.Location = new System.Drawing.Point(8, 32);
            this.option_makePositionSingle_positionName_textBox.Name = "option_makePositionSingle_positionName_textBox";
            this.option_makePositionSingle_positionName_textBox.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionSingle_positionName_textBox.TabIndex = 1;
            // 
            // option_makePositionSingle_positionName_label
            // 
            this.option_makePositionSingle_positionName_label.Location = new System.Drawing.Point(8, 16);
            this.option_makePositionSingle_positionName_label.Name = "option_makePositionSingle_positionName_label";
            this.option_makePositionSingle_positionName_label.Size = new System.Drawing.Size(152, 16);
            this.option_makePositionSingle_positionName_label.TabIndex = 0;
            this.option_makePositionSingle_positionName_label.Text = "Position Name:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(208, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 23);
            this.label5.TabIndex = 2;
            this.label5.Text = "Make Position Array";
            // 
            // tool_makePositionArray_panel
            // 
            this.tool_makePositionArray_panel.Controls.Add(this.option_makePositionArray_vectorsCreation_groupBox);
            this.tool_makePositionArray_panel.Controls.Add(this.option_makePositionArray_generalProperties_groupBox);
            this.tool_makePositionArray_panel.Location = new System.Drawing.Point(208, 32);
            this.tool_makePositionArray_panel.Name = "tool_makePositionArray_panel";
            this.tool_makePositionArray_panel.Size = new System.Drawing.Size(186, 360);
            this.tool_makePositionArray_panel.TabIndex = 3;
            // 
            // option_makePositionArray_vectorsCreation_groupBox
            // 
            this.option_makePositionArray_vectorsCreation_groupBox.Controls.Add(this.option_makePositionArray_tilt_textBox);
            this.option_makePositionArray_vectorsCreation_groupBox.Controls.Add(this.option_makePositionArray_pan_textBox);
            this.option_makePositionArray_vectorsCreation_groupBox.Controls.Add(this.option_makePositionArray_degree2_label);
            this.option_makePositionArray_vectorsCreation_groupBox.Controls.Add(this.option_makePositionArray_degree1_label);
            this.option_makePositionArray_vectorsCreation_groupBox.Controls.Add(this.option_makePositionArray_tilt_label);
            this.option_makePositionArray_vectorsCreation_groupBox.Controls.Add(this.option_makePositionArray_pan_label);
            this.option_makePositionArray_vectorsCreation_groupBox.Controls.Add(this.option_makePositionArray_custom_radioButton);
            this.option_makePositionArray_vectorsCreation_groupBox.Controls.Add(this.option_makePositionArray_polygonRelated_radioButton);
            this.option_makePositionArray_vectorsCreation_groupBox.Location = new System.Drawing.Point(8, 216);
            this.option_makePositionArray_vectorsCreation_groupBox.Name = "option_makePositionArray_vectorsCreation_groupBox";
            this.option_makePositionArray_vectorsCreation_groupBox.Size = new System.Drawing.Size(168, 136);
            this.option_makePositionArray_vectorsCreation_groupBox.TabIndex = 2;
            this.option_makePositionArray_vectorsCreation_groupBox.TabStop = false;
            this.option_makePositionArray_vectorsCreation_groupBox.Text = " Vectors Creation";
            // 
            // option_makePositionArray_tilt_textBox
            // 
            this.option_makePositionArray_tilt_textBox.AutoSize = true;
            this.option_makePositionArray_tilt_textBox.Location = new System.Drawing.Point(88, 96);
            this.option_makePositionArray_tilt_textBox.Name = "option_makePositionArray_tilt_textBox";
            this.option_makePositionArray_tilt_textBox.Size = new System.Drawing.Size(48, 24);
            this.option_makePositionArray_tilt_textBox.TabIndex = 11;
            // 
            // option_makePositionArray_pan_textBox
            // 
            this.option_makePositionArray_pan_textBox.AutoSize = true;
            this.option_makePositionArray_pan_textBox.Location = new System.Drawing.Point(88, 72);
            this.option_makePositionArray_pan_textBox.Name = "option_makePositionArray_pan_textBox";
            this.option_makePositionArray_pan_textBox.Size = new System.Drawing.Size(48, 24);
            this.option_makePositionArray_pan_textBox.TabIndex = 10;
            // 
            // option_makePositionArray_degree2_label
            // 
            this.option_makePositionArray_degree2_label.Location = new System.Drawing.Point(144, 96);
            this.option_makePositionArray_degree2_label.Name = "option_makePositionArray_degree2_label";
            this.option_makePositionArray_degree2_label.Size = new System.Drawing.Size(16, 16);
            this.option_makePositionArray_degree2_label.TabIndex = 7;
            this.option_makePositionArray_degree2_label.Text = "°";
            // 
            // option_makePositionArray_degree1_label
            // 
            this.option_makePositionArray_degree1_label.Location = new System.Drawing.Point(144, 72);
            this.option_makePositionArray_degree1_label.Name = "option_makePositionArray_degree1_label";
            this.option_makePositionArray_degree1_label.Size = new System.Drawing.Size(16, 16);
            this.option_makePositionArray_degree1_label.TabIndex = 6;
            this.option_makePositionArray_degree1_label.Text = "°";
            // 
            // option_makePositionArray_tilt_label
            // 
            this.option_makePositionArray_tilt_label.Location = new System.Drawing.Point(8, 100);
            this.option_makePositionArray_tilt_label.Name = "option_makePositionArray_tilt_label";
            this.option_makePositionArray_tilt_label.Size = new System.Drawing.Size(72, 23);
            this.option_makePositionArray_tilt_label.TabIndex = 3;
            this.option_makePositionArray_tilt_label.Text = "Tilt:";
            // 
            // option_makePositionArray_pan_label
            // 
            this.option_makePositionArray_pan_label.Location = new System.Drawing.Point(8, 76);
            this.option_makePositionArray_pan_label.Name = "option_makePositionArray_pan_label";
            this.option_makePositionArray_pan_label.Size = new System.Drawing.Size(72, 23);
            this.option_makePositionArray_pan_label.TabIndex = 2;
            this.option_makePositionArray_pan_label.Text = "Pan:";
            // 
            // option_makePositionArray_custom_radioButton
            // 
            this.option_makePositionArray_custom_radioButton.Location = new System.Drawing.Point(8, 40);
            this.option_makePositionArray_custom_radioButton.Name = "option_makePositionArray_custom_radioButton";
            this.option_makePositionArray_custom_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionArray_custom_radioButton.TabIndex = 9;
            this.option_makePositionArray_custom_radioButton.Text = "Custom";
            // 
            // option_makePositionArray_polygonRelated_radioButton
            // 
            this.option_makePositionArray_polygonRelated_radioButton.Location = new System.Drawing.Point(8, 16);
            this.option_makePositionArray_polygonRelated_radioButton.Name = "option_makePositionArray_polygonRelated_radioButton";
            this.option_makePositionArray_polygonRelated_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionArray_polygonRelated_radioButton.TabIndex = 8;
            this.option_makePositionArray_polygonRelated_radioButton.Text = "Polygon Related";
            // 
            // option_makePositionArray_generalProperties_groupBox
            // 
            this.option_makePositionArray_generalProperties_groupBox.Controls.Add(this.option_makePositionArray_positionFormatString_textBox);
            this.option_makePositionArray_generalProperties_groupBox.Controls.Add(this.option_makePositionArray_extrudeCount_textBox);
            this.option_makePositionArray_generalProperties_groupBox.Controls.Add(this.option_makePositionArray_strideCount_textBox);
            this.option_makePositionArray_generalProperties_groupBox.Controls.Add(this.option_makePositionArray_extrude_textBox);
            this.option_makePositionArray_generalProperties_groupBox.Controls.Add(this.option_makePositionArray_stride_textBox);
            this.option_makePositionArray_generalProperties_groupBox.Controls.Add(this.option_makePositionArray_m2_label);
            this.option_makePositionArray_generalProperties_groupBox.Controls.Add(this.option_makePositionArray_m1_label);
            this.option_makePositionArray_generalProperties_groupBox.Controls.Add(this.option_makePositionArray_extrude_label);
            this.option_makePositionArray_generalProperties_groupBox.Controls.Add(this.option_makePositionArray_stride_label);
            this.option_makePositionArray_generalProperties_groupBox.Controls.Add(this.option_makePositionArray_positionsByMeasures_radioButton);
            this.option_makePositionArray_generalProperties_groupBox.Controls.Add(this.option_makePositionArray_extrudeCount_label);
            this.option_makePositionArray_generalProperties_groupBox.Controls.Add(this.option_makePositionArray_strideCount_label);
            this.option_makePositionArray_generalProperties_groupBox.Controls.Add(this.option_makePositionArray_positionsByCount_radioButton);
            this.option_makePositionArray_generalProperties_groupBox.Controls.Add(this.option_makePositionArray_positionFormatString_label);
            this.option_makePositionArray_generalProperties_groupBox.Location = new System.Drawing.Point(8, 8);
            this.option_makePositionArray_generalProperties_groupBox.Name = "option_makePositionArray_generalProperties_groupBox";
            this.option_makePositionArray_generalProperties_groupBox.Size = new System.Drawing.Size(168, 208);
            this.option_makePositionArray_generalProperties_groupBox.TabIndex = 0;
            this.option_makePositionArray_generalProperties_groupBox.TabStop = false;
            this.option_makePositionArray_generalProperties_groupBox.Text = " General Properties ";
            this.option_makePositionArray_generalProperties_groupBox.Enter += new System.EventHandler(this.option_makePositionArray_generalProperties_groupBox_Enter);
            // 
            // option_makePositionArray_positionFormatString_textBox
            // 
            this.option_makePositionArray_positionFormatString_textBox.AutoSize = true;
            this.option_makePositionArray_positionFormatString_textBox.Location = new System.Drawing.Point(8, 32);
            this.option_makePositionArray_positionFormatString_textBox.Name = "option_makePositionArray_positionFormatString_textBox";
            this.option_makePositionArray_positionFormatString_textBox.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionArray_positionFormatString_textBox.TabIndex = 1;
            // 
            // option_makePositionArray_extrudeCount_textBox
            // 
            this.option_makePositionArray_extrudeCount_textBox.AutoSize = true;
            this.option_makePositionArray_extrudeCount_textBox.Location = new System.Drawing.Point(120, 104);
            this.option_makePositionArray_extrudeCount_textBox.Name = "option_makePositionArray_extrudeCount_textBox";
            this.option_makePositionArray_extrudeCount_textBox.Size = new System.Drawing.Size(40, 24);
            this.option_makePositionArray_extrudeCount_textBox.TabIndex = 4;
            // 
            // option_makePositionArray_strideCount_textBox
            // 
            this.option_makePositionArray_strideCount_textBox.AutoSize = true;
            this.option_makePositionArray_strideCount_textBox.Location = new System.Drawing.Point(120, 80);
            this.option_makePositionArray_strideCount_textBox.Name = "option_makePositionArray_strideCount_textBox";
            this.option_makePositionArray_strideCount_textBox.Size = new System.Drawing.Size(40, 24);
            this.option_makePositionArray_strideCount_textBox.TabIndex = 3;
            // 
            // option_makePositionArray_extrude_textBox
            // 
            this.option_makePositionArray_extrude_textBox.AutoSize = true;
            this.option_makePositionArray_extrude_textBox.Location = new System.Drawing.Point(96, 176);
            this.option_makePositionArray_extrude_textBox.Name = "option_makePositionArray_extrude_textBox";
            this.option_makePositionArray_extrude_textBox.Size = new System.Drawing.Size(40, 24);
            this.option_makePositionArray_extrude_textBox.TabIndex = 7;
            // 
            // option_makePositionArray_stride_textBox
            // 
            this.option_makePositionArray_stride_textBox.AutoSize = true;
            this.option_makePositionArray_stride_textBox.Location = new System.Drawing.Point(96, 152);
            this.option_makePositionArray_stride_textBox.Name = "option_makePositionArray_stride_textBox";
            this.option_makePositionArray_stride_textBox.Size = new System.Drawing.Size(40, 24);
            this.option_makePositionArray_stride_textBox.TabIndex = 6;
            // 
            // option_makePositionArray_m2_label
            // 
            this.option_makePositionArray_m2_label.Location = new System.Drawing.Point(144, 176);
            this.option_makePositionArray_m2_label.Name = "option_makePositionArray_m2_label";
            this.option_makePositionArray_m2_label.Size = new System.Drawing.Size(16, 23);
            this.option_makePositionArray_m2_label.TabIndex = 13;
            this.option_makePositionArray_m2_label.Text = "m";
            // 
            // option_makePositionArray_m1_label
            // 
            this.option_makePositionArray_m1_label.Location = new System.Drawing.Point(144, 152);
            this.option_makePositionArray_m1_label.Name = "option_makePositionArray_m1_label";
            this.option_makePositionArray_m1_label.Size = new System.Drawing.Size(16, 16);
            this.option_makePositionArray_m1_label.TabIndex = 12;
            this.option_makePositionArray_m1_label.Text = "m";
            // 
            // option_makePositionArray_extrude_label
            // 
            this.option_makePositionArray_extrude_label.Location = new System.Drawing.Point(8, 180);
            this.option_makePositionArray_extrude_label.Name = "option_makePositionArray_extrude_label";
            this.option_makePositionArray_extrude_label.Size = new System.Drawing.Size(80, 23);
            this.option_makePositionArray_extrude_label.TabIndex = 9;
            this.option_makePositionArray_extrude_label.Text = "Extrude:";
            // 
            // option_makePositionArray_stride_label
            // 
            this.option_makePositionArray_stride_label.Location = new System.Drawing.Point(8, 156);
            this.option_makePositionArray_stride_label.Name = "option_makePositionArray_stride_label";
            this.option_makePositionArray_stride_label.Size = new System.Drawing.Size(80, 16);
            this.option_makePositionArray_stride_label.TabIndex = 8;
            this.option_makePositionArray_stride_label.Text = "Stride:";
            // 
            // option_makePositionArray_positionsByMeasures_radioButton
            // 
            this.option_makePositionArray_positionsByMeasures_radioButton.Location = new System.Drawing.Point(8, 128);
            this.option_makePositionArray_positionsByMeasures_radioButton.Name = "option_makePositionArray_positionsByMeasures_radioButton";
            this.option_makePositionArray_positionsByMeasures_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionArray_positionsByMeasures_radioButton.TabIndex = 5;
            this.option_makePositionArray_positionsByMeasures_radioButton.Text = "Positions by Measures";
            // 
            // option_makePositionArray_extrudeCount_label
            // 
            this.option_makePositionArray_extrudeCount_label.Location = new System.Drawing.Point(8, 108);
            this.option_makePositionArray_extrudeCount_label.Name = "option_makePositionArray_extrudeCount_label";
            this.option_makePositionArray_extrudeCount_label.Size = new System.Drawing.Size(104, 23);
            this.option_makePositionArray_extrudeCount_label.TabIndex = 5;
            this.option_makePositionArray_extrudeCount_label.Text = "Extrude Count:";
            // 
            // option_makePositionArray_strideCount_label
            // 
            this.option_makePositionArray_strideCount_label.Location = new System.Drawing.Point(8, 84);
            this.option_makePositionArray_strideCount_label.Name = "option_makePositionArray_strideCount_label";
            this.option_makePositionArray_strideCount_label.Size = new System.Drawing.Size(104, 16);
            this.option_makePositionArray_strideCount_label.TabIndex = 3;
            this.option_makePositionArray_strideCount_label.Text = "Stride Count:";
            // 
            // option_makePositionArray_positionsByCount_radioButton
            // 
            this.option_makePositionArray_positionsByCount_radioButton.Location = new System.Drawing.Point(8, 56);
            this.option_makePositionArray_positionsByCount_radioButton.Name = "option_makePositionArray_positionsByCount_radioButton";
            this.option_makePositionArray_positionsByCount_radioButton.Size = new System.Drawing.Size(144, 24);
            this.option_makePositionArray_positionsByCount_radioButton.TabIndex = 2;
            this.option_makePositionArray_positionsByCount_radioButton.Text = "Positions by Count";
            // 
            // option_makePositionArray_positionFormatString_label
            // 
            this.option_makePositionArray_positionFormatString_label.Location = new System.Drawing.Point(8, 16);
            this.option_makePositionArray_positionFormatString_label.Name = "option_makePositionArray_positionFormatString_label";
            this.option_makePositionArray_positionFormatString_label.Size = new System.Drawing.Size(152, 16);
            this.option_makePositionArray_positionFormatString_label.TabIndex = 0;
            this.option_makePositionArray_positionFormatString_label.Text = "Position Format String:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(408, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Get Measure";
            // 
            // tool_getMeasure_panel
            // 
            this.tool_getMeasure_panel.Controls.Add(this.option_getMeasure_general_groupBox);
            this.tool_getMeasure_panel.Location = new System.Drawing.Point(408, 32);
            this.tool_getMeasure_panel.Name = "tool_getMeasure_panel";
            this.tool_getMeasure_panel.Size = new System.Drawing.Size(186, 120);
            this.tool_getMeasure_panel.TabIndex = 5;
            // 
            // option_getMeasure_general_groupBox
            // 
            this.option_getMeasure_general_groupBox.Controls.Add(this.option_getMeasure_measure_textBox);
            this.option_getMeasure_general_groupBox.Controls.Add(this.option_getMeasure_meters_label);
            this.option_getMeasure_general_groupBox.Controls.Add(this.option_getMeasure_measure_label);
            this.option_getMeasure_general_groupBox.Controls.Add(this.option_getMeasure_lazoMeasure_radioButton);
            this.option_getMeasure_general_groupBox.Controls.Add(this.option_getMeasure_strideMeasure_radioButton);
            this.option_getMeasure_general_groupBox.Location = new System.Drawing.Point(8, 8);
            this.option_getMeasure_general_groupBox.Name = "option_getMeasure_general_groupBox";
            this.option_getMeasure_general_groupBox.Size = new System.Drawing.Size(168, 104);
            this.option_getMeasure_general_groupBox.TabIndex = 0;
            this.option_getMeasure_general_groupBox.TabStop = false;
            this.option_getMeasure_general_groupBox.Text = " General ";
            // 
            // option_getMeasure_measure_textBox
            // 
            this.option_getMeasure_measure_textBox.AutoSize = true;
            this.option_getMeasure_measure_textBox.Location = new System.Drawing.Point(88, 72);
            this.option_getMeasure_measure_textBox.Name = "option_getMeasure_measure_textBox";
            this.option_getMeasure_measure_textBox.Size = new System.Drawing.Size(48, 24);
            this.option_getMeasure_measure_textBox.TabIndex = 3;
            // 
            // option_getMeasure_meters_label
            // 
            this.option_getMeasure_meters_label.Location = new System.Drawing.Point(144, 72);
            this.option_getMeasure_meters_label.Name = "option_getMeasure_meters_label";
            this.option_getMeasure_meters_label.Size = new System.Drawing.Size(16, 16);
            this.option_getMeasure_meters_label.TabIndex = 4;
            this.option_getMeasure_meters_label.Text = "m";
            // 
            // option_getMeasure_measure_label
            // 
            this.option_getMeasure_measure_label.Location = new System.Drawing.Point(8, 72);
            this.option_getMeasure_measure_label.Name = "option_getMeasure_measure_label";
            this.option_getMeasure_measure_label.Size = new System.Drawing.Size(72, 23);
            this.option_getMeasure_measure_label.TabIndex = 2;
            this.option_getMeasure_measure_label.Text = "Measure:";
            // 
            // option_getMeasure_lazoMeasure_radioButton
            // 
            this.option_getMeasure_lazoMeasure_radioButton.Location = new System.Drawing.Point(8, 40);
            this.option_getMeasure_lazoMeasure_radioButton.Name = "option_getMeasure_lazoMeasure_radioButton";
            this.option_getMeasure_lazoMeasure_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_getMeasure_lazoMeasure_radioButton.TabIndex = 2;
            this.option_getMeasure_lazoMeasure_radioButton.Text = "Lazo Measure";
            // 
            // option_getMeasure_strideMeasure_radioButton
            // 
            this.option_getMeasure_strideMeasure_radioButton.Location = new System.Drawing.Point(8, 16);
            this.option_getMeasure_strideMeasure_radioButton.Name = "option_getMeasure_strideMeasure_radioButton";
            this.option_getMeasure_strideMeasure_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_getMeasure_strideMeasure_radioButton.TabIndex = 1;
            this.option_getMeasure_strideMeasure_radioButton.Text = "Stride Measure";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(808, 269);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Make Position Line";
            // 
            // tool_makePositionLine_panel
            // 
            this.tool_makePositionLine_panel.Controls.Add(this.option_makePositionLine_vectorsCreation_groupBox);
            this.tool_makePositionLine_panel.Controls.Add(this.option_makePositionLine_typeOfCreation_groupBox);
            this.tool_makePositionLine_panel.Controls.Add(this.option_makePositionLine_generalProperties_groupBox);
            this.tool_makePositionLine_panel.Location = new System.Drawing.Point(808, 293);
            this.tool_makePositionLine_panel.Name = "tool_makePositionLine_panel";
            this.tool_makePositionLine_panel.Size = new System.Drawing.Size(186, 368);
            this.tool_makePositionLine_panel.TabIndex = 7;
            // 
            // option_makePositionLine_vectorsCreation_groupBox
            // 
            this.option_makePositionLine_vectorsCreation_groupBox.Controls.Add(this.option_makePositionLine_tilt_textBox);
            this.option_makePositionLine_vectorsCreation_groupBox.Controls.Add(this.option_makePositionLine_pan_textBox);
            this.option_makePositionLine_vectorsCreation_groupBox.Controls.Add(this.option_makePositionLine_degree2_label);
            this.option_makePositionLine_vectorsCreation_groupBox.Controls.Add(this.option_makePositionLine_degree1_label);
            this.option_makePositionLine_vectorsCreation_groupBox.Controls.Add(this.option_makePositionLine_tilt_label);
            this.option_makePositionLine_vectorsCreation_groupBox.Controls.Add(this.option_makePositionLine_pan_label);
            this.option_makePositionLine_vectorsCreation_groupBox.Controls.Add(this.option_makePositionLine_custom_radioButton);
            this.option_makePositionLine_vectorsCreation_groupBox.Controls.Add(this.option_makePositionLine_polygonRelated_radioButton);
            this.option_makePositionLine_vectorsCreation_groupBox.Location = new System.Drawing.Point(8, 232);
            this.option_makePositionLine_vectorsCreation_groupBox.Name = "option_makePositionLine_vectorsCreation_groupBox";
            this.option_makePositionLine_vectorsCreation_groupBox.Size = new System.Drawing.Size(168, 128);
            this.option_makePositionLine_vectorsCreation_groupBox.TabIndex = 3;
            this.option_makePositionLine_vectorsCreation_groupBox.TabStop = false;
            this.option_makePositionLine_vectorsCreation_groupBox.Text = " Vectors Creation";
            // 
            // option_makePositionLine_tilt_textBox
            // 
            this.option_makePositionLine_tilt_textBox.AutoSize = true;
            this.option_makePositionLine_tilt_textBox.Location = new System.Drawing.Point(88, 96);
            this.option_makePositionLine_tilt_textBox.Name = "option_makePositionLine_tilt_textBox";
            this.option_makePositionLine_tilt_textBox.Size = new System.Drawing.Size(48, 24);
            this.option_makePositionLine_tilt_textBox.TabIndex = 10;
            // 
            // option_makePositionLine_pan_textBox
            // 
            this.option_makePositionLine_pan_textBox.AutoSize = true;
            this.option_makePositionLine_pan_textBox.Location = new System.Drawing.Point(88, 72);
            this.option_makePositionLine_pan_textBox.Name = "option_makePositionLine_pan_textBox";
            this.option_makePositionLine_pan_textBox.Size = new System.Drawing.Size(48, 24);
            this.option_makePositionLine_pan_textBox.TabIndex = 9;
            // 
            // option_makePositionLine_degree2_label
            // 
            this.option_makePositionLine_degree2_label.Location = new System.Drawing.Point(144, 96);
            this.option_makePositionLine_degree2_label.Name = "option_makePositionLine_degree2_label";
            this.option_makePositionLine_degree2_label.Size = new System.Drawing.Size(16, 16);
            this.option_makePositionLine_degree2_label.TabIndex = 7;
            this.option_makePositionLine_degree2_label.Text = "°";
            // 
            // option_makePositionLine_degree1_label
            // 
            this.option_makePositionLine_degree1_label.Location = new System.Drawing.Point(144, 72);
            this.option_makePositionLine_degree1_label.Name = "option_makePositionLine_degree1_label";
            this.option_makePositionLine_degree1_label.Size = new System.Drawing.Size(16, 16);
            this.option_makePositionLine_degree1_label.TabIndex = 6;
            this.option_makePositionLine_degree1_label.Text = "°";
            // 
            // option_makePositionLine_tilt_label
            // 
            this.option_makePositionLine_tilt_label.Location = new System.Drawing.Point(8, 100);
            this.option_makePositionLine_tilt_label.Name = "option_makePositionLine_tilt_label";
            this.option_makePositionLine_tilt_label.Size = new System.Drawing.Size(72, 23);
            this.option_makePositionLine_tilt_label.TabIndex = 3;
            this.option_makePositionLine_tilt_label.Text = "Tilt:";
            // 
            // option_makePositionLine_pan_label
            // 
            this.option_makePositionLine_pan_label.Location = new System.Drawing.Point(8, 76);
            this.option_makePositionLine_pan_label.Name = "option_makePositionLine_pan_label";
            this.option_makePositionLine_pan_label.Size = new System.Drawing.Size(72, 23);
            this.option_makePositionLine_pan_label.TabIndex = 2;
            this.option_makePositionLine_pan_label.Text = "Pan:";
            // 
            // option_makePositionLine_custom_radioButton
            // 
            this.option_makePositionLine_custom_radioButton.Location = new System.Drawing.Point(8, 40);
            this.option_makePositionLine_custom_radioButton.Name = "option_makePositionLine_custom_radioButton";
            this.option_makePositionLine_custom_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionLine_custom_radioButton.TabIndex = 8;
            this.option_makePositionLine_custom_radioButton.Text = "Custom";
            // 
            // option_makePositionLine_polygonRelated_radioButton
            // 
            this.option_makePositionLine_polygonRelated_radioButton.Location = new System.Drawing.Point(8, 16);
            this.option_makePositionLine_polygonRelated_radioButton.Name = "option_makePositionLine_polygonRelated_radioButton";
            this.option_makePositionLine_polygonRelated_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionLine_polygonRelated_radioButton.TabIndex = 7;
            this.option_makePositionLine_polygonRelated_radioButton.Text = "Polygon Related";
            // 
            // option_makePositionLine_typeOfCreation_groupBox
            // 
            this.option_makePositionLine_typeOfCreation_groupBox.Controls.Add(this.option_makePositionLine_count_textBox);
            this.option_makePositionLine_typeOfCreation_groupBox.Controls.Add(this.option_makePositionLine_measure_textBox);
            this.option_makePositionLine_typeOfCreation_groupBox.Controls.Add(this.option_makePositionLine_meters_label);
            this.option_makePositionLine_typeOfCreation_groupBox.Controls.Add(this.option_makePositionLine_measure_label);
            this.option_makePositionLine_typeOfCreation_groupBox.Controls.Add(this.option_makePositionLine_count_label);
            this.option_makePositionLine_typeOfCreation_groupBox.Controls.Add(this.option_makePositionLine_measured_radioButton);
            this.option_makePositionLine_typeOfCreation_groupBox.Controls.Add(this.option_makePositionLine_lazo_radioButton);
            this.option_makePositionLine_typeOfCreation_groupBox.Controls.Add(this.option_makePositionLine_simpleLines_radioButton);
            this.option_makePositionLine_typeOfCreation_groupBox.Location = new System.Drawing.Point(8, 72);
            this.option_makePositionLine_typeOfCreation_groupBox.Name = "option_makePositionLine_typeOfCreation_groupBox";
            this.option_makePositionLine_typeOfCreation_groupBox.Size = new System.Drawing.Size(168, 160);
            this.option_makePositionLine_typeOfCreation_groupBox.TabIndex = 1;
            this.option_makePositionLine_typeOfCreation_groupBox.TabStop = false;
            this.option_makePositionLine_typeOfCreation_groupBox.Text = " Type Of Creation ";
            // 
            // option_makePositionLine_count_textBox
            // 
            this.option_makePositionLine_count_textBox.AutoSize = true;
            this.option_makePositionLine_count_textBox.Location = new System.Drawing.Point(104, 72);
            this.option_makePositionLine_count_textBox.Name = "option_makePositionLine_count_textBox";
            this.option_makePositionLine_count_textBox.Size = new System.Drawing.Size(56, 24);
            this.option_makePositionLine_count_textBox.TabIndex = 4;
            // 
            // option_makePositionLine_measure_textBox
            // 
            this.option_makePositionLine_measure_textBox.AutoSize = true;
            this.option_makePositionLine_measure_textBox.Location = new System.Drawing.Point(88, 128);
            this.option_makePositionLine_measure_textBox.Name = "option_makePositionLine_measure_textBox";
            this.option_makePositionLine_measure_textBox.Size = new System.Drawing.Size(48, 24);
            this.option_makePositionLine_measure_textBox.TabIndex = 6;
            // 
            // option_makePositionLine_meters_label
            // 
            this.option_makePositionLine_meters_label.Location = new System.Drawing.Point(144, 128);
            this.option_makePositionLine_meters_label.Name = "option_makePositionLine_meters_label";
            this.option_makePositionLine_meters_label.Size = new System.Drawing.Size(16, 16);
            this.option_makePositionLine_meters_label.TabIndex = 7;
            this.option_makePositionLine_meters_label.Text = "m";
            // 
            // option_makePositionLine_measure_label
            // 
            this.option_makePositionLine_measure_label.Location = new System.Drawing.Point(8, 132);
            this.option_makePositionLine_measure_label.Name = "option_makePositionLine_measure_label";
            this.option_makePositionLine_measure_label.Size = new System.Drawing.Size(72, 23);
            this.option_makePositionLine_measure_label.TabIndex = 4;
            this.option_makePositionLine_measure_label.Text = "Measure:";
            // 
            // option_makePositionLine_count_label
            // 
            this.option_makePositionLine_count_label.Location = new System.Drawing.Point(8, 76);
            this.option_makePositionLine_count_label.Name = "option_makePositionLine_count_label";
            this.option_makePositionLine_count_label.Size = new System.Drawing.Size(88, 23);
            this.option_makePositionLine_count_label.TabIndex = 3;
            this.option_makePositionLine_count_label.Text = "Count:";
            // 
            // option_makePositionLine_measured_radioButton
            // 
            this.option_makePositionLine_measured_radioButton.Location = new System.Drawing.Point(8, 96);
            this.option_makePositionLine_measured_radioButton.Name = "option_makePositionLine_measured_radioButton";
            this.option_makePositionLine_measured_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionLine_measured_radioButton.TabIndex = 5;
            this.option_makePositionLine_measured_radioButton.Text = "Measured";
            // 
            // option_makePositionLine_lazo_radioButton
            // 
            this.option_makePositionLine_lazo_radioButton.Location = new System.Drawing.Point(8, 40);
            this.option_makePositionLine_lazo_radioButton.Name = "option_makePositionLine_lazo_radioButton";
            this.option_makePositionLine_lazo_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionLine_lazo_radioButton.TabIndex = 3;
            this.option_makePositionLine_lazo_radioButton.Text = "Lazo";
            // 
            // option_makePositionLine_simpleLines_radioButton
            // 
            this.option_makePositionLine_simpleLines_radioButton.Location = new System.Drawing.Point(8, 16);
            this.option_makePositionLine_simpleLines_radioButton.Name = "option_makePositionLine_simpleLines_radioButton";
            this.option_makePositionLine_simpleLines_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionLine_simpleLines_radioButton.TabIndex = 2;
            this.option_makePositionLine_simpleLines_radioButton.Text = "Simple Lines";
            // 
            // option_makePositionLine_generalProperties_groupBox
            // 
            this.option_makePositionLine_generalProperties_groupBox.Controls.Add(this.option_makePositionLine_positionFormatString_textBox);
            this.option_makePositionLine_generalProperties_groupBox.Controls.Add(this.option_makePositionLine_positionFormatString_label);
            this.option_makePositionLine_generalProperties_groupBox.Location = new System.Drawing.Point(8, 8);
            this.option_makePositionLine_generalProperties_groupBox.Name = "option_makePositionLine_generalProperties_groupBox";
            this.option_makePositionLine_generalProperties_groupBox.Size = new System.Drawing.Size(168, 64);
            this.option_makePositionLine_generalProperties_groupBox.TabIndex = 0;
            this.option_makePositionLine_generalProperties_groupBox.TabStop = false;
            this.option_makePositionLine_generalProperties_groupBox.Text = " General Properties ";
            // 
            // option_makePositionLine_positionFormatString_textBox
            // 
            this.option_makePositionLine_positionFormatString_textBox.AutoSize = true;
            this.option_makePositionLine_positionFormatString_textBox.Location = new System.Drawing.Point(8, 32);
            this.option_makePositionLine_positionFormatString_textBox.Name = "option_makePositionLine_positionFormatString_textBox";
            this.option_makePositionLine_positionFormatString_textBox.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionLine_positionFormatString_textBox.TabIndex = 1;
            // 
            // option_makePositionLine_positionFormatString_label
            // 
            this.option_makePositionLine_positionFormatString_label.Location = new System.Drawing.Point(8, 16);
            this.option_makePositionLine_positionFormatString_label.Name = "option_makePositionLine_positionFormatString_label";
            this.option_makePositionLine_positionFormatString_label.Size = new System.Drawing.Size(152, 16);
            this.option_makePositionLine_positionFormatString_label.TabIndex = 0;
            this.option_makePositionLine_positionFormatString_label.Text = "Position Format String:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(808, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "Rotate Positions";
            // 
            // tool_rotatePositions_panel
            // 
            this.tool_rotatePositions_panel.Controls.Add(this.option_rotatePositions_typeOfRotation_groupBox);
            this.tool_rotatePositions_panel.Controls.Add(this.option_rotatePositions_rotationReference_groupBox);
            this.tool_rotatePositions_panel.Location = new System.Drawing.Point(808, 32);
            this.tool_rotatePositions_panel.Name = "tool_rotatePositions_panel";
            this.tool_rotatePositions_panel.Size = new System.Drawing.Size(186, 232);
            this.tool_rotatePositions_panel.TabIndex = 9;
            // 
            // option_rotatePositions_typeOfRotation_groupBox
            // 
            this.option_rotatePositions_typeOfRotation_groupBox.Controls.Add(this.option_rotatePositions_swapYZVectors_button);
            this.option_rotatePositions_typeOfRotation_groupBox.Controls.Add(this.option_rotatePositions_swapXZVectors_button);
            this.option_rotatePositions_typeOfRotation_groupBox.Controls.Add(this.option_rotatePositions_swapXYVectors_button);
            this.option_rotatePositions_typeOfRotation_groupBox.Controls.Add(this.option_rotatePositions_yzPlane_radioButton);
            this.option_rotatePositions_typeOfRotation_groupBox.Controls.Add(this.option_rotatePositions_xzPlane_radioButton);
            this.option_rotatePositions_typeOfRotation_groupBox.Controls.Add(this.option_rotatePositions_xyPlane_radioButton);
            this.option_rotatePositions_typeOfRotation_groupBox.Location = new System.Drawing.Point(8, 128);
            this.option_rotatePositions_typeOfRotation_groupBox.Name = "option_rotatePositions_typeOfRotation_groupBox";
            this.option_rotatePositions_typeOfRotation_groupBox.Size = new System.Drawing.Size(168, 96);
            this.option_rotatePositions_typeOfRotation_groupBox.TabIndex = 1;
            this.option_rotatePositions_typeOfRotation_groupBox.TabStop = false;
            this.option_rotatePositions_typeOfRotation_groupBox.Text = " Type of Rotation ";
            // 
            // option_rotatePositions_swapYZVectors_button
            // 
            this.option_rotatePositions_swapYZVectors_button.Location = new System.Drawing.Point(64, 64);
            this.option_rotatePositions_swapYZVectors_button.Name = "option_rotatePositions_swapYZVectors_button";
            this.option_rotatePositions_swapYZVectors_button.Size = new System.Drawing.Size(96, 24);
            this.option_rotatePositions_swapYZVectors_button.TabIndex = 11;
            this.option_rotatePositions_swapYZVectors_button.Text = "Swap Vectors";
            // 
            // option_rotatePositions_swapXZVectors_button
            // 
            this.option_rotatePositions_swapXZVectors_button.Location = new System.Drawing.Point(64, 40);
            this.option_rotatePositions_swapXZVectors_button.Name = "option_rotatePositions_swapXZVectors_button";
            this.option_rotatePositions_swapXZVectors_button.Size = new System.Drawing.Size(96, 24);
            this.option_rotatePositions_swapXZVectors_button.TabIndex = 9;
            this.option_rotatePositions_swapXZVectors_button.Text = "Swap Vectors";
            // 
            // option_rotatePositions_swapXYVectors_button
            // 
            this.option_rotatePositions_swapXYVectors_button.Location = new System.Drawing.Point(64, 16);
            this.option_rotatePositions_swapXYVectors_button.Name = "option_rotatePositions_swapXYVectors_button";
            this.option_rotatePositions_swapXYVectors_button.Size = new System.Drawing.Size(96, 24);
            this.option_rotatePositions_swapXYVectors_button.TabIndex = 7;
            this.option_rotatePositions_swapXYVectors_button.Text = "Swap Vectors";
            // 
            // option_rotatePositions_yzPlane_radioButton
            // 
            this.option_rotatePositions_yzPlane_radioButton.Location = new System.Drawing.Point(8, 64);
            this.option_rotatePositions_yzPlane_radioButton.Name = "option_rotatePositions_yzPlane_radioButton";
            this.option_rotatePositions_yzPlane_radioButton.Size = new System.Drawing.Size(56, 24);
            this.option_rotatePositions_yzPlane_radioButton.TabIndex = 10;
            this.option_rotatePositions_yzPlane_radioButton.Text = "YZ";
            // 
            // option_rotatePositions_xzPlane_radioButton
            // 
            this.option_rotatePositions_xzPlane_radioButton.Location = new System.Drawing.Point(8, 40);
            this.option_rotatePositions_xzPlane_radioButton.Name = "option_rotatePositions_xzPlane_radioButton";
            this.option_rotatePositions_xzPlane_radioButton.Size = new System.Drawing.Size(56, 24);
            this.option_rotatePositions_xzPlane_radioButton.TabIndex = 8;
            this.option_rotatePositions_xzPlane_radioButton.Text = "XZ";
            // 
            // option_rotatePositions_xyPlane_radioButton
            // 
            this.option_rotatePositions_xyPlane_radioButton.Location = new System.Drawing.Point(8, 16);
            this.option_rotatePositions_xyPlane_radioButton.Name = "option_rotatePositions_xyPlane_radioButton";
            this.option_rotatePositions_xyPlane_radioButton.Size = new System.Drawing.Size(56, 24);
            this.option_rotatePositions_xyPlane_radioButton.TabIndex = 6;
            this.option_rotatePositions_xyPlane_radioButton.Text = "XY";
            // 
            // option_rotatePositions_rotationReference_groupBox
            // 
            this.option_rotatePositions_rotationReference_groupBox.Controls.Add(this.option_rotatePositions_positionBase_checkBox);
            this.option_rotatePositions_rotationReference_groupBox.Controls.Add(this.option_rotatePositions_position_comboBox);
            this.option_rotatePositions_rotationReference_groupBox.Controls.Add(this.option_rotatePositions_themselves_radioButton);
            this.option_rotatePositions_rotationReference_groupBox.Controls.Add(this.option_rotatePositions_pivot_radioButton);
            this.option_rotatePositions_rotationReference_groupBox.Controls.Add(this.option_rotatePositions_worldOrigin_radioButton);
            this.option_rotatePositions_rotationReference_groupBox.Location = new System.Drawing.Point(8, 8);
            this.option_rotatePositions_rotationReference_groupBox.Name = "option_rotatePositions_rotationReference_groupBox";
            this.option_rotatePositions_rotationReference_groupBox.Size = new System.Drawing.Size(168, 120);
            this.option_rotatePositions_rotationReference_groupBox.TabIndex = 0;
            this.option_rotatePositions_rotationReference_groupBox.TabStop = false;
            this.option_rotatePositions_rotationReference_groupBox.Text = " Rotation Reference ";
            // 
            // option_rotatePositions_positionBase_checkBox
            // 
            this.option_rotatePositions_positionBase_checkBox.Checked = true;
            this.option_rotatePositions_positionBase_checkBox.Location = new System.Drawing.Point(32, 64);
            this.option_rotatePositions_positionBase_checkBox.Name = "option_rotatePositions_positionBase_checkBox";
            this.option_rotatePositions_positionBase_checkBox.Size = new System.Drawing.Size(128, 16);
            this.option_rotatePositions_positionBase_checkBox.TabIndex = 3;
            this.option_rotatePositions_positionBase_checkBox.Text = "Position Base";
            // 
            // option_rotatePositions_position_comboBox
            // 
            this.option_rotatePositions_position_comboBox.Location = new System.Drawing.Point(88, 88);
            this.option_rotatePositions_position_comboBox.Name = "option_rotatePositions_position_comboBox";
            this.option_rotatePositions_position_comboBox.Size = new System.Drawing.Size(72, 23);
            this.option_rotatePositions_position_comboBox.TabIndex = 5;
            // 
            // option_rotatePositions_themselves_radioButton
            // 
            this.option_rotatePositions_themselves_radioButton.Location = new System.Drawing.Point(8, 40);
            this.option_rotatePositions_themselves_radioButton.Name = "option_rotatePositions_themselves_radioButton";
            this.option_rotatePositions_themselves_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_rotatePositions_themselves_radioButton.TabIndex = 2;
            this.option_rotatePositions_themselves_radioButton.Text = "Themselves";
            // 
            // option_rotatePositions_pivot_radioButton
            // 
            this.option_rotatePositions_pivot_radioButton.Location = new System.Drawing.Point(8, 88);
            this.option_rotatePositions_pivot_radioButton.Name = "option_rotatePositions_pivot_radioButton";
            this.option_rotatePositions_pivot_radioButton.Size = new System.Drawing.Size(72, 24);
            this.option_rotatePositions_pivot_radioButton.TabIndex = 4;
            this.option_rotatePositions_pivot_radioButton.Text = "Pivot";
            // 
            // option_rotatePositions_worldOrigin_radioButton
            // 
            this.option_rotatePositions_worldOrigin_radioButton.Location = new System.Drawing.Point(8, 16);
            this.option_rotatePositions_worldOrigin_radioButton.Name = "option_rotatePositions_worldOrigin_radioButton";
            this.option_rotatePositions_worldOrigin_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_rotatePositions_worldOrigin_radioButton.TabIndex = 1;
            this.option_rotatePositions_worldOrigin_radioButton.Text = "World Origin";
            // 
            // tool_resizeBackground_panel
            // 
            this.tool_resizeBackground_panel.Controls.Add(this.option_resizeBackground_resizeOptions_groupBox);
            this.tool_resizeBackground_panel.Location = new System.Drawing.Point(8, 275);
            this.tool_resizeBackground_panel.Name = "tool_resizeBackground_panel";
            this.tool_resizeBackground_panel.Size = new System.Drawing.Size(184, 336);
            this.tool_resizeBackground_panel.TabIndex = 10;
            // 
            // option_resizeBackground_resizeOptions_groupBox
            // 
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_zMeasure_ultraTextEditor);
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_yMeasure_ultraTextEditor);
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_zMeasure_ultraLabel);
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_yMeasure_ultraLabel);
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_xMeasure_ultraLabel);
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_applyToMeters_ultraButton);
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_xMeasure_ultraTextEditor);
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_toMeters_ultraLabel);
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_percentage_ultraLabel);
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_zResize_ultraCheckEditor);
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_yResize_ultraCheckEditor);
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_xResize_ultraCheckEditor);
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_resizeFactor_textBox);
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_apply_button);
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_custom_radioButton);
            this.option_resizeBackground_resizeOptions_groupBox.Controls.Add(this.option_resizeBackground_manual_radioButton);
            this.option_resizeBackground_resizeOptions_groupBox.Location = new System.Drawing.Point(8, 8);
            this.option_resizeBackground_resizeOptions_groupBox.Name = "option_resizeBackground_resizeOptions_groupBox";
            this.option_resizeBackground_resizeOptions_groupBox.Size = new System.Drawing.Size(168, 320);
            this.option_resizeBackground_resizeOptions_groupBox.TabIndex = 0;
            this.option_resizeBackground_resizeOptions_groupBox.TabStop = false;
            this.option_resizeBackground_resizeOptions_groupBox.Text = " Resize Options ";
            // 
            // option_resizeBackground_zMeasure_ultraTextEditor
            // 
            this.option_resizeBackground_zMeasure_ultraTextEditor.AutoSize = true;
            this.option_resizeBackground_zMeasure_ultraTextEditor.Location = new System.Drawing.Point(112, 264);
            this.option_resizeBackground_zMeasure_ultraTextEditor.Name = "option_resizeBackground_zMeasure_ultraTextEditor";
            this.option_resizeBackground_zMeasure_ultraTextEditor.Size = new System.Drawing.Size(48, 24);
            this.option_resizeBackground_zMeasure_ultraTextEditor.TabIndex = 11;
            // 
            // option_resizeBackground_yMeasure_ultraTextEditor
            // 
            this.option_resizeBackground_yMeasure_ultraTextEditor.AutoSize = true;
            this.option_resizeBackground_yMeasure_ultraTextEditor.Location = new System.Drawing.Point(112, 240);
            this.option_resizeBackground_yMeasure_ultraTextEditor.Name = "option_resizeBackground_yMeasure_ultraTextEditor";
            this.option_resizeBackground_yMeasure_ultraTextEditor.Size = new System.Drawing.Size(48, 24);
            this.option_resizeBackground_yMeasure_ultraTextEditor.TabIndex = 10;
            // 
            // option_resizeBackground_zMeasure_ultraLabel
            // 
            this.option_resizeBackground_zMeasure_ultraLabel.Location = new System.Drawing.Point(16, 264);
            this.option_resizeBackground_zMeasure_ultraLabel.Name = "option_resizeBackground_zMeasure_ultraLabel";
            this.option_resizeBackground_zMeasure_ultraLabel.Size = new System.Drawing.Size(96, 16);
            this.option_resizeBackground_zMeasure_ultraLabel.TabIndex = 19;
            this.option_resizeBackground_zMeasure_ultraLabel.Text = "Z Measure:";
            // 
            // option_resizeBackground_yMeasure_ultraLabel
            // 
            this.option_resizeBackground_yMeasure_ultraLabel.Location = new System.Drawing.Point(16, 240);
            this.option_resizeBackground_yMeasure_ultraLabel.Name = "option_resizeBackground_yMeasure_ultraLabel";
            this.option_resizeBackground_yMeasure_ultraLabel.Size = new System.Drawing.Size(96, 16);
            this.option_resizeBackground_yMeasure_ultraLabel.TabIndex = 18;
            this.option_resizeBackground_yMeasure_ultraLabel.Text = "Y Measure:";
            // 
            // option_resizeBackground_xMeasure_ultraLabel
            // 
            this.option_resizeBackground_xMeasure_ultraLabel.Location = new System.Drawing.Point(16, 216);
            this.option_resizeBackground_xMeasure_ultraLabel.Name = "option_resizeBackground_xMeasure_ultraLabel";
            this.option_resizeBackground_xMeasure_ultraLabel.Size = new System.Drawing.Size(96, 16);
            this.option_resizeBackground_xMeasure_ultraLabel.TabIndex = 17;
            this.option_resizeBackground_xMeasure_ultraLabel.Text = "X Measure:";
            // 
            // option_resizeBackground_applyToMeters_ultraButton
            // 
            this.option_resizeBackground_applyToMeters_ultraButton.Location = new System.Drawing.Point(96, 288);
            this.option_resizeBackground_applyToMeters_ultraButton.Name = "option_resizeBackground_applyToMeters_ultraButton";
            this.option_resizeBackground_applyToMeters_ultraButton.Size = new System.Drawing.Size(64, 24);
            this.option_resizeBackground_applyToMeters_ultraButton.TabIndex = 12;
            this.option_resizeBackground_applyToMeters_ultraButton.Text = "Apply";
            // 
            // option_resizeBackground_xMeasure_ultraTextEditor
            // 
            this.option_resizeBackground_xMeasure_ultraTextEditor.AutoSize = true;
            this.option_resizeBackground_xMeasure_ultraTextEditor.Location = new System.Drawing.Point(112, 216);
            this.option_resizeBackground_xMeasure_ultraTextEditor.Name = "option_resizeBackground_xMeasure_ultraTextEditor";
            this.option_resizeBackground_xMeasure_ultraTextEditor.Size = new System.Drawing.Size(48, 24);
            this.option_resizeBackground_xMeasure_ultraTextEditor.TabIndex = 9;
            // 
            // option_resizeBackground_toMeters_ultraLabel
            // 
            this.option_resizeBackground_toMeters_ultraLabel.Location = new System.Drawing.Point(8, 192);
            this.option_resizeBackground_toMeters_ultraLabel.Name = "option_resizeBackground_toMeters_ultraLabel";
            this.option_resizeBackground_toMeters_ultraLabel.Size = new System.Drawing.Size(80, 16);
            this.option_resizeBackground_toMeters_ultraLabel.TabIndex = 8;
            this.option_resizeBackground_toMeters_ultraLabel.Text = "To Meters:";
            // 
            // option_resizeBackground_percentage_ultraLabel
            // 
            this.option_resizeBackground_percentage_ultraLabel.Location = new System.Drawing.Point(8, 136);
            this.option_resizeBackground_percentage_ultraLabel.Name = "option_resizeBackground_percentage_ultraLabel";
            this.option_resizeBackground_percentage_ultraLabel.Size = new System.Drawing.Size(104, 16);
            this.option_resizeBackground_percentage_ultraLabel.TabIndex = 13;
            this.option_resizeBackground_percentage_ultraLabel.Text = "Percentage:";
            // 
            // option_resizeBackground_zResize_ultraCheckEditor
            // 
            this.option_resizeBackground_zResize_ultraCheckEditor.Location = new System.Drawing.Point(24, 80);
            this.option_resizeBackground_zResize_ultraCheckEditor.Name = "option_resizeBackground_zResize_ultraCheckEditor";
            this.option_resizeBackground_zResize_ultraCheckEditor.Size = new System.Drawing.Size(136, 16);
            this.option_resizeBackground_zResize_ultraCheckEditor.TabIndex = 4;
            this.option_resizeBackground_zResize_ultraCheckEditor.Text = "Z Resize";
            // 
            // option_resizeBackground_yResize_ultraCheckEditor
            // 
            this.option_resizeBackground_yResize_ultraCheckEditor.Location = new System.Drawing.Point(24, 56);
            this.option_resizeBackground_yResize_ultraCheckEditor.Name = "option_resizeBackground_yResize_ultraCheckEditor";
            this.option_resizeBackground_yResize_ultraCheckEditor.Size = new System.Drawing.Size(136, 24);
            this.option_resizeBackground_yResize_ultraCheckEditor.TabIndex = 3;
            this.option_resizeBackground_yResize_ultraCheckEditor.Text = "Y Resize";
            // 
            // option_resizeBackground_xResize_ultraCheckEditor
            // 
            this.option_resizeBackground_xResize_ultraCheckEditor.Location = new System.Drawing.Point(24, 40);
            this.option_resizeBackground_xResize_ultraCheckEditor.Name = "option_resizeBackground_xResize_ultraCheckEditor";
            this.option_resizeBackground_xResize_ultraCheckEditor.Size = new System.Drawing.Size(136, 16);
            this.option_resizeBackground_xResize_ultraCheckEditor.TabIndex = 2;
            this.option_resizeBackground_xResize_ultraCheckEditor.Text = "X Resize";
            // 
            // option_resizeBackground_resizeFactor_textBox
            // 
            this.option_resizeBackground_resizeFactor_textBox.AutoSize = true;
            this.option_resizeBackground_resizeFactor_textBox.Location = new System.Drawing.Point(112, 136);
            this.option_resizeBackground_resizeFactor_textBox.Name = "option_resizeBackground_resizeFactor_textBox";
            this.option_resizeBackground_resizeFactor_textBox.Size = new System.Drawing.Size(48, 24);
            this.option_resizeBackground_resizeFactor_textBox.TabIndex = 6;
            // 
            // option_resizeBackground_apply_button
            // 
            this.option_resizeBackground_apply_button.Location = new System.Drawing.Point(96, 160);
            this.option_resizeBackground_apply_button.Name = "option_resizeBackground_apply_button";
            this.option_resizeBackground_apply_button.Size = new System.Drawing.Size(64, 24);
            this.option_resizeBackground_apply_button.TabIndex = 7;
            this.option_resizeBackground_apply_button.Text = "Apply";
            // 
            // option_resizeBackground_custom_radioButton
            // 
            this.option_resizeBackground_custom_radioButton.Location = new System.Drawing.Point(8, 104);
            this.option_resizeBackground_custom_radioButton.Name = "option_resizeBackground_custom_radioButton";
            this.option_resizeBackground_custom_radioButton.Size = new System.Drawing.Size(88, 24);
            this.option_resizeBackground_custom_radioButton.TabIndex = 5;
            this.option_resizeBackground_custom_radioButton.Text = "Automatic";
            // 
            // option_resizeBackground_manual_radioButton
            // 
            this.option_resizeBackground_manual_radioButton.Location = new System.Drawing.Point(8, 16);
            this.option_resizeBackground_manual_radioButton.Name = "option_resizeBackground_manual_radioButton";
            this.option_resizeBackground_manual_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_resizeBackground_manual_radioButton.TabIndex = 1;
            this.option_resizeBackground_manual_radioButton.Text = "Manual";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 251);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(144, 16);
            this.label6.TabIndex = 11;
            this.label6.Text = "Resize Background/Objects";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(408, 160);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 23);
            this.label7.TabIndex = 12;
            this.label7.Text = "Make Position Circle";
            // 
            // tool_makePositionCircle_panel
            // 
            this.tool_makePositionCircle_panel.Controls.Add(this.option_makePositionCircle_countingAndMeasures_groupBox);
            this.tool_makePositionCircle_panel.Controls.Add(this.option_makePositionCircle_pivotType_groupBox);
            this.tool_makePositionCircle_panel.Controls.Add(this.option_makePositionCircle_typeOfCreation_groupBox);
            this.tool_makePositionCircle_panel.Controls.Add(this.option_makePositionCircle_vectorsCreation_groupBox);
            this.tool_makePositionCircle_panel.Controls.Add(this.option_makePositionCircle_generalProperties_groupBox);
            this.tool_makePositionCircle_panel.Location = new System.Drawing.Point(408, 176);
            this.tool_makePositionCircle_panel.Name = "tool_makePositionCircle_panel";
            this.tool_makePositionCircle_panel.Size = new System.Drawing.Size(184, 592);
            this.tool_makePositionCircle_panel.TabIndex = 13;
            // 
            // option_makePositionCircle_countingAndMeasures_groupBox
            // 
            this.option_makePositionCircle_countingAndMeasures_groupBox.Controls.Add(this.option_makePositionCircle_measure_textBox);
            this.option_makePositionCircle_countingAndMeasures_groupBox.Controls.Add(this.option_makePositionCircle_count_textBox);
            this.option_makePositionCircle_countingAndMeasures_groupBox.Controls.Add(this.option_makePositionCircle_measure_label);
            this.option_makePositionCircle_countingAndMeasures_groupBox.Controls.Add(this.option_makePositionCircle_positionsByMeasures_radioButton);
            this.option_makePositionCircle_countingAndMeasures_groupBox.Controls.Add(this.option_makePositionCircle_count_label);
            this.option_makePositionCircle_countingAndMeasures_groupBox.Controls.Add(this.option_makePositionCircle_positionsByCount_radioButton);
            this.option_makePositionCircle_countingAndMeasures_groupBox.Location = new System.Drawing.Point(8, 168);
            this.option_makePositionCircle_countingAndMeasures_groupBox.Name = "option_makePositionCircle_countingAndMeasures_groupBox";
            this.option_makePositionCircle_countingAndMeasures_groupBox.Size = new System.Drawing.Size(168, 120);
            this.option_makePositionCircle_countingAndMeasures_groupBox.TabIndex = 6;
            this.option_makePositionCircle_countingAndMeasures_groupBox.TabStop = false;
            this.option_makePositionCircle_countingAndMeasures_groupBox.Text = " Counting and Measures";
            // 
            // option_makePositionCircle_measure_textBox
            // 
            this.option_makePositionCircle_measure_textBox.AutoSize = true;
            this.option_makePositionCircle_measure_textBox.Location = new System.Drawing.Point(112, 88);
            this.option_makePositionCircle_measure_textBox.Name = "option_makePositionCircle_measure_textBox";
            this.option_makePositionCircle_measure_textBox.Size = new System.Drawing.Size(48, 24);
            this.option_makePositionCircle_measure_textBox.TabIndex = 8;
            // 
            // option_makePositionCircle_count_textBox
            // 
            this.option_makePositionCircle_count_textBox.AutoSize = true;
            this.option_makePositionCircle_count_textBox.Location = new System.Drawing.Point(112, 40);
            this.option_makePositionCircle_count_textBox.Name = "option_makePositionCircle_count_textBox";
            this.option_makePositionCircle_count_textBox.Size = new System.Drawing.Size(48, 24);
            this.option_makePositionCircle_count_textBox.TabIndex = 6;
            // 
            // option_makePositionCircle_measure_label
            // 
            this.option_makePositionCircle_measure_label.Location = new System.Drawing.Point(8, 92);
            this.option_makePositionCircle_measure_label.Name = "option_makePositionCircle_measure_label";
            this.option_makePositionCircle_measure_label.Size = new System.Drawing.Size(96, 16);
            this.option_makePositionCircle_measure_label.TabIndex = 4;
            this.option_makePositionCircle_measure_label.Text = "Measure:";
            // 
            // option_makePositionCircle_positionsByMeasures_radioButton
            // 
            this.option_makePositionCircle_positionsByMeasures_radioButton.Location = new System.Drawing.Point(8, 64);
            this.option_makePositionCircle_positionsByMeasures_radioButton.Name = "option_makePositionCircle_positionsByMeasures_radioButton";
            this.option_makePositionCircle_positionsByMeasures_radioButton.Size = new System.Drawing.Size(152, 16);
            this.option_makePositionCircle_positionsByMeasures_radioButton.TabIndex = 7;
            this.option_makePositionCircle_positionsByMeasures_radioButton.Text = "Positions by Measures";
            // 
            // option_makePositionCircle_count_label
            // 
            this.option_makePositionCircle_count_label.Location = new System.Drawing.Point(8, 44);
            this.option_makePositionCircle_count_label.Name = "option_makePositionCircle_count_label";
            this.option_makePositionCircle_count_label.Size = new System.Drawing.Size(96, 16);
            this.option_makePositionCircle_count_label.TabIndex = 1;
            this.option_makePositionCircle_count_label.Text = "Count:";
            // 
            // option_makePositionCircle_positionsByCount_radioButton
            // 
            this.option_makePositionCircle_positionsByCount_radioButton.Location = new System.Drawing.Point(8, 16);
            this.option_makePositionCircle_positionsByCount_radioButton.Name = "option_makePositionCircle_positionsByCount_radioButton";
            this.option_makePositionCircle_positionsByCount_radioButton.Size = new System.Drawing.Size(152, 16);
            this.option_makePositionCircle_positionsByCount_radioButton.TabIndex = 5;
            this.option_makePositionCircle_positionsByCount_radioButton.Text = "Positions by Count";
            // 
            // option_makePositionCircle_pivotType_groupBox
            // 
            this.option_makePositionCircle_pivotType_groupBox.Controls.Add(this.option_makePositionCircle_position_comboBox);
            this.option_makePositionCircle_pivotType_groupBox.Controls.Add(this.option_makePositionCircle_position_label);
            this.option_makePositionCircle_pivotType_groupBox.Controls.Add(this.option_makePositionCircle_existingPosition_radioButton);
            this.option_makePositionCircle_pivotType_groupBox.Controls.Add(this.option_makePositionCircle_direct_radioButton);
            this.option_makePositionCircle_pivotType_groupBox.Location = new System.Drawing.Point(8, 288);
            this.option_makePositionCircle_pivotType_groupBox.Name = "option_makePositionCircle_pivotType_groupBox";
            this.option_makePositionCircle_pivotType_groupBox.Size = new System.Drawing.Size(168, 96);
            this.option_makePositionCircle_pivotType_groupBox.TabIndex = 5;
            this.option_makePositionCircle_pivotType_groupBox.TabStop = false;
            this.option_makePositionCircle_pivotType_groupBox.Text = " Pivot Type ";
            // 
            // option_makePositionCircle_position_comboBox
            // 
            this.option_makePositionCircle_position_comboBox.Location = new System.Drawing.Point(80, 64);
            this.option_makePositionCircle_position_comboBox.Name = "option_makePositionCircle_position_comboBox";
            this.option_makePositionCircle_position_comboBox.Size = new System.Drawing.Size(80, 23);
            this.option_makePositionCircle_position_comboBox.TabIndex = 11;
            // 
            // option_makePositionCircle_position_label
            // 
            this.option_makePositionCircle_position_label.Location = new System.Drawing.Point(8, 68);
            this.option_makePositionCircle_position_label.Name = "option_makePositionCircle_position_label";
            this.option_makePositionCircle_position_label.Size = new System.Drawing.Size(64, 16);
            this.option_makePositionCircle_position_label.TabIndex = 2;
            this.option_makePositionCircle_position_label.Text = "Position:";
            // 
            // option_makePositionCircle_existingPosition_radioButton
            // 
            this.option_makePositionCircle_existingPosition_radioButton.Location = new System.Drawing.Point(8, 40);
            this.option_makePositionCircle_existingPosition_radioButton.Name = "option_makePositionCircle_existingPosition_radioButton";
            this.option_makePositionCircle_existingPosition_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionCircle_existingPosition_radioButton.TabIndex = 10;
            this.option_makePositionCircle_existingPosition_radioButton.Text = "Existing position";
            // 
            // option_makePositionCircle_direct_radioButton
            // 
            this.option_makePositionCircle_direct_radioButton.Location = new System.Drawing.Point(8, 16);
            this.option_makePositionCircle_direct_radioButton.Name = "option_makePositionCircle_direct_radioButton";
            this.option_makePositionCircle_direct_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionCircle_direct_radioButton.TabIndex = 9;
            this.option_makePositionCircle_direct_radioButton.Text = "Direct";
            // 
            // option_makePositionCircle_typeOfCreation_groupBox
            // 
            this.option_makePositionCircle_typeOfCreation_groupBox.Controls.Add(this.option_makePositionCircle_arc_radioButton);
            this.option_makePositionCircle_typeOfCreation_groupBox.Controls.Add(this.option_makePositionCircle_ellipse_radioButton);
            this.option_makePositionCircle_typeOfCreation_groupBox.Controls.Add(this.option_makePositionCircle_circle_radioButton);
            this.option_makePositionCircle_typeOfCreation_groupBox.Location = new System.Drawing.Point(8, 72);
            this.option_makePositionCircle_typeOfCreation_groupBox.Name = "option_makePositionCircle_typeOfCreation_groupBox";
            this.option_makePositionCircle_typeOfCreation_groupBox.Size = new System.Drawing.Size(168, 96);
            this.option_makePositionCircle_typeOfCreation_groupBox.TabIndex = 4;
            this.option_makePositionCircle_typeOfCreation_groupBox.TabStop = false;
            this.option_makePositionCircle_typeOfCreation_groupBox.Text = " Type Of Creation";
            // 
            // option_makePositionCircle_arc_radioButton
            // 
            this.option_makePositionCircle_arc_radioButton.Location = new System.Drawing.Point(8, 64);
            this.option_makePositionCircle_arc_radioButton.Name = "option_makePositionCircle_arc_radioButton";
            this.option_makePositionCircle_arc_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionCircle_arc_radioButton.TabIndex = 4;
            this.option_makePositionCircle_arc_radioButton.Text = "Arc";
            // 
            // option_makePositionCircle_ellipse_radioButton
            // 
            this.option_makePositionCircle_ellipse_radioButton.Location = new System.Drawing.Point(8, 40);
            this.option_makePositionCircle_ellipse_radioButton.Name = "option_makePositionCircle_ellipse_radioButton";
            this.option_makePositionCircle_ellipse_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionCircle_ellipse_radioButton.TabIndex = 3;
            this.option_makePositionCircle_ellipse_radioButton.Text = "Ellipse";
            // 
            // option_makePositionCircle_circle_radioButton
            // 
            this.option_makePositionCircle_circle_radioButton.Location = new System.Drawing.Point(8, 16);
            this.option_makePositionCircle_circle_radioButton.Name = "option_makePositionCircle_circle_radioButton";
            this.option_makePositionCircle_circle_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionCircle_circle_radioButton.TabIndex = 2;
            this.option_makePositionCircle_circle_radioButton.Text = "Circle";
            // 
            // option_makePositionCircle_vectorsCreation_groupBox
            // 
            this.option_makePositionCircle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionCircle_tilt_textBox);
            this.option_makePositionCircle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionCircle_pan_textBox);
            this.option_makePositionCircle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionCircle_vectorPointingToCenter_comboBox);
            this.option_makePositionCircle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionCircle_vectorPointingToCenter_label);
            this.option_makePositionCircle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionCircle_pointingToCenter_radioButton);
            this.option_makePositionCircle_vectorsCreation_groupBox.Controls.Add(this.label9);
            this.option_makePositionCircle_vectorsCreation_groupBox.Controls.Add(this.label10);
            this.option_makePositionCircle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionCircle_tilt_label);
            this.option_makePositionCircle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionCircle_pan_label);
            this.option_makePositionCircle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionCircle_custom_radioButton);
            this.option_makePositionCircle_vectorsCreation_groupBox.Controls.Add(this.option_makePositionCircle_polygonRelated_radioButton);
            this.option_makePositionCircle_vectorsCreation_groupBox.Location = new System.Drawing.Point(8, 384);
            this.option_makePositionCircle_vectorsCreation_groupBox.Name = "option_makePositionCircle_vectorsCreation_groupBox";
            this.option_makePositionCircle_vectorsCreation_groupBox.Size = new System.Drawing.Size(168, 200);
            this.option_makePositionCircle_vectorsCreation_groupBox.TabIndex = 3;
            this.option_makePositionCircle_vectorsCreation_groupBox.TabStop = false;
            this.option_makePositionCircle_vectorsCreation_groupBox.Text = " Vectors Creation";
            this.option_makePositionCircle_vectorsCreation_groupBox.Enter += new System.EventHandler(this.option_makePositionCircle_vectorsCreation_groupBox_Enter);
            // 
            // option_makePositionCircle_tilt_textBox
            // 
            this.option_makePositionCircle_tilt_textBox.AutoSize = true;
            this.option_makePositionCircle_tilt_textBox.Location = new System.Drawing.Point(88, 96);
            this.option_makePositionCircle_tilt_textBox.Name = "option_makePositionCircle_tilt_textBox";
            this.option_makePositionCircle_tilt_textBox.Size = new System.Drawing.Size(48, 24);
            this.option_makePositionCircle_tilt_textBox.TabIndex = 15;
            // 
            // option_makePositionCircle_pan_textBox
            // 
            this.option_makePositionCircle_pan_textBox.AutoSize = true;
            this.option_makePositionCircle_pan_textBox.Location = new System.Drawing.Point(88, 72);
            this.option_makePositionCircle_pan_textBox.Name = "option_makePositionCircle_pan_textBox";
            this.option_makePositionCircle_pan_textBox.Size = new System.Drawing.Size(48, 24);
            this.option_makePositionCircle_pan_textBox.TabIndex = 14;
            // 
            // option_makePositionCircle_vectorPointingToCenter_comboBox
            // 
            this.option_makePositionCircle_vectorPointingToCenter_comboBox.Items.AddRange(new object[] {
            "X vector",
            "Y vector",
            "Z vector"});
            this.option_makePositionCircle_vectorPointingToCenter_comboBox.Location = new System.Drawing.Point(8, 168);
            this.option_makePositionCircle_vectorPointingToCenter_comboBox.Name = "option_makePositionCircle_vectorPointingToCenter_comboBox";
            this.option_makePositionCircle_vectorPointingToCenter_comboBox.Size = new System.Drawing.Size(152, 23);
            this.option_makePositionCircle_vectorPointingToCenter_comboBox.TabIndex = 18;
            // 
            // option_makePositionCircle_vectorPointingToCenter_label
            // 
            this.option_makePositionCircle_vectorPointingToCenter_label.Location = new System.Drawing.Point(8, 144);
            this.option_makePositionCircle_vectorPointingToCenter_label.Name = "option_makePositionCircle_vectorPointingToCenter_label";
            this.option_makePositionCircle_vectorPointingToCenter_label.Size = new System.Drawing.Size(152, 23);
            this.option_makePositionCircle_vectorPointingToCenter_label.TabIndex = 17;
            this.option_makePositionCircle_vectorPointingToCenter_label.Text = "Vector pointing to center:";
            // 
            // option_makePositionCircle_pointingToCenter_radioButton
            // 
            this.option_makePositionCircle_pointingToCenter_radioButton.Location = new System.Drawing.Point(8, 120);
            this.option_makePositionCircle_pointingToCenter_radioButton.Name = "option_makePositionCircle_pointingToCenter_radioButton";
            this.option_makePositionCircle_pointingToCenter_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionCircle_pointingToCenter_radioButton.TabIndex = 16;
            this.option_makePositionCircle_pointingToCenter_radioButton.Text = "Pointing to center";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(144, 96);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 16);
            this.label9.TabIndex = 7;
            this.label9.Text = "°";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(144, 72);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 16);
            this.label10.TabIndex = 6;
            this.label10.Text = "°";
            // 
            // option_makePositionCircle_tilt_label
            // 
            this.option_makePositionCircle_tilt_label.Location = new System.Drawing.Point(8, 100);
            this.option_makePositionCircle_tilt_label.Name = "option_makePositionCircle_tilt_label";
            this.option_makePositionCircle_tilt_label.Size = new System.Drawing.Size(64, 23);
            this.option_makePositionCircle_tilt_label.TabIndex = 3;
            this.option_makePositionCircle_tilt_label.Text = "Tilt:";
            // 
            // option_makePositionCircle_pan_label
            // 
            this.option_makePositionCircle_pan_label.Location = new System.Drawing.Point(8, 76);
            this.option_makePositionCircle_pan_label.Name = "option_makePositionCircle_pan_label";
            this.option_makePositionCircle_pan_label.Size = new System.Drawing.Size(72, 23);
            this.option_makePositionCircle_pan_label.TabIndex = 2;
            this.option_makePositionCircle_pan_label.Text = "Pan:";
            // 
            // option_makePositionCircle_custom_radioButton
            // 
            this.option_makePositionCircle_custom_radioButton.Location = new System.Drawing.Point(8, 40);
            this.option_makePositionCircle_custom_radioButton.Name = "option_makePositionCircle_custom_radioButton";
            this.option_makePositionCircle_custom_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionCircle_custom_radioButton.TabIndex = 13;
            this.option_makePositionCircle_custom_radioButton.Text = "Custom";
            // 
            // option_makePositionCircle_polygonRelated_radioButton
            // 
            this.option_makePositionCircle_polygonRelated_radioButton.Location = new System.Drawing.Point(8, 16);
            this.option_makePositionCircle_polygonRelated_radioButton.Name = "option_makePositionCircle_polygonRelated_radioButton";
            this.option_makePositionCircle_polygonRelated_radioButton.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionCircle_polygonRelated_radioButton.TabIndex = 12;
            this.option_makePositionCircle_polygonRelated_radioButton.Text = "Polygon Related";
            // 
            // option_makePositionCircle_generalProperties_groupBox
            // 
            this.option_makePositionCircle_generalProperties_groupBox.Controls.Add(this.option_makePositionCircle_positionFormatString_textBox);
            this.option_makePositionCircle_generalProperties_groupBox.Controls.Add(this.option_makePositionCircle_positionFormatString_label);
            this.option_makePositionCircle_generalProperties_groupBox.Location = new System.Drawing.Point(8, 8);
            this.option_makePositionCircle_generalProperties_groupBox.Name = "option_makePositionCircle_generalProperties_groupBox";
            this.option_makePositionCircle_generalProperties_groupBox.Size = new System.Drawing.Size(168, 64);
            this.option_makePositionCircle_generalProperties_groupBox.TabIndex = 0;
            this.option_makePositionCircle_generalProperties_groupBox.TabStop = false;
            this.option_makePositionCircle_generalProperties_groupBox.Text = " General Properties ";
            // 
            // option_makePositionCircle_positionFormatString_textBox
            // 
            this.option_makePositionCircle_positionFormatString_textBox.AutoSize = true;
            this.option_makePositionCircle_positionFormatString_textBox.Location = new System.Drawing.Point(8, 32);
            this.option_makePositionCircle_positionFormatString_textBox.Name = "option_makePositionCircle_positionFormatString_textBox";
            this.option_makePositionCircle_positionFormatString_textBox.Size = new System.Drawing.Size(152, 24);
            this.option_makePositionCircle_positionFormatString_textBox.TabIndex = 1;
            // 
            // option_makePositionCircle_positionFormatString_label
            // 
            this.option_makePositionCircle_positionFormatString_label.Location = new System.Drawing.Point(8, 16);
            this.option_makePositionCircle_positionFormatString_label.Name = "option_makePositionCircle_positionFormatString_label";
            this.option_makePositionCircle_positionFormatString_label.Size = new System.Drawing.Size(152, 16);
            this.option_makePositionCircle_positionFormatString_label.TabIndex = 0;
            this.option_makePositionCircle_positionFormatString_label.Text = "Position Format String:";
            // 
            // tool_setStageSize_panel
            // 
            this.tool_setStageSize_panel.Controls.Add(this.option_setStageSize_general_groupBox);
            this.tool_setStageSize_panel.Location = new System.Drawing.Point(605, 33);
            this.tool_setStageSize_panel.Name = "tool_setStageSize_panel";
            this.tool_setStageSize_panel.Size = new System.Drawing.Size(184, 72);
            this.tool_setStageSize_panel.TabIndex = 14;
            // 
            // option_setStageSize_general_groupBox
            // 
            this.option_setStageSize_general_groupBox.Controls.Add(this.option_setStageSize_measureToSet_textBox);
            this.option_setStageSize_general_groupBox.Controls.Add(this.option_setStageSize_meters_label);
            this.option_setStageSize_general_groupBox.Controls.Add(this.option_setStageSize_measureToSet_label);
            this.option_setStageSize_general_groupBox.Location = new System.Drawing.Point(8, 8);
            this.option_setStageSize_general_groupBox.Name = "option_setStageSize_general_groupBox";
            this.option_setStageSize_general_groupBox.Size = new System.Drawing.Size(168, 56);
            this.option_setStageSize_general_groupBox.TabIndex = 0;
            this.option_setStageSize_general_groupBox.TabStop = false;
            this.option_setStageSize_general_groupBox.Text = " General ";
            // 
            // option_setStageSize_measureToSet_textBox
            // 
            this.option_setStageSize_measureToSet_textBox.AutoSize = true;
            this.option_setStageSize_measureToSet_textBox.Location = new System.Drawing.Point(104, 24);
            this.option_setStageSize_measureToSet_textBox.Name = "option_setStageSize_measureToSet_textBox";
            this.option_setStageSize_measureToSet_textBox.Size = new System.Drawing.Size(40, 24);
            this.option_setStageSize_measureToSet_textBox.TabIndex = 1;
            // 
            // option_setStageSize_meters_label
            // 
            this.option_setStageSize_meters_label.Location = new System.Drawing.Point(150, 28);
            this.option_setStageSize_meters_label.Name = "option_setStageSize_meters_label";
            this.option_setStageSize_meters_label.Size = new System.Drawing.Size(16, 16);
            this.option_setStageSize_meters_label.TabIndex = 2;
            this.option_setStageSize_meters_label.Text = "m";
            // 
            // option_setStageSize_measureToSet_label
            // 
            this.option_setStageSize_measureToSet_label.Location = new System.Drawing.Point(8, 28);
            this.option_setStageSize_measureToSet_label.Name = "option_setStageSize_measureToSet_label";
            this.option_setStageSize_measureToSet_label.Size = new System.Drawing.Size(88, 16);
            this.option_setStageSize_measureToSet_label.TabIndex = 0;
            this.option_setStageSize_measureToSet_label.Text = "Measure:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(605, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(184, 16);
            this.label8.TabIndex = 15;
            this.label8.Text = "Set Stage Size";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(605, 108);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(96, 16);
            this.label11.TabIndex = 16;
            this.label11.Text = "Move Background";
            // 
            // tool_moveBackground_panel
            // 
            this.tool_moveBackground_panel.Controls.Add(this.option_moveBackground_moveOptions_groupBox);
            this.tool_moveBackground_panel.Location = new System.Drawing.Point(605, 132);
            this.tool_moveBackground_panel.Name = "tool_moveBackground_panel";
            this.tool_moveBackground_panel.Size = new System.Drawing.Size(184, 64);
            this.tool_moveBackground_panel.TabIndex = 17;
            // 
            // option_moveBackground_moveOptions_groupBox
            // 
            this.option_moveBackground_moveOptions_groupBox.Controls.Add(this.option_moveBackground_movePositionsToo_checkBox);
            this.option_moveBackground_moveOptions_groupBox.Location = new System.Drawing.Point(8, 8);
            this.option_moveBackground_moveOptions_groupBox.Name = "option_moveBackground_moveOptions_groupBox";
            this.option_moveBackground_moveOptions_groupBox.Size = new System.Drawing.Size(168, 48);
            this.option_moveBackground_moveOptions_groupBox.TabIndex = 0;
            this.option_moveBackground_moveOptions_groupBox.TabStop = false;
            this.option_moveBackground_moveOptions_groupBox.Text = " Move Options ";
            // 
            // option_moveBackground_movePositionsToo_checkBox
            // 
            this.option_moveBackground_movePositionsToo_checkBox.Location = new System.Drawing.Point(8, 16);
            this.option_moveBackground_movePositionsToo_checkBox.Name = "option_moveBackground_movePositionsToo_checkBox";
            this.option_moveBackground_movePositionsToo_checkBox.Size = new System.Drawing.Size(152, 24);
            this.option_moveBackground_movePositionsToo_checkBox.TabIndex = 1;
            this.option_moveBackground_movePositionsToo_checkBox.Text = "Move positions too";
            // 
            // tool_moveRotateObjects_panel
            // 
            this.tool_moveRotateObjects_panel.Controls.Add(this.option_moveRotateObjects_typeOfMovementRotation_groupBox);
            this.tool_moveRotateObjects_panel.Location = new System.Drawing.Point(605, 336);
            this.tool_moveRotateObjects_panel.Name = "tool_moveRotateObjects_panel";
            this.tool_moveRotateObjects_panel.Size = new System.Drawing.Size(184, 344);
            this.tool_moveRotateObjects_panel.TabIndex = 18;
            // 
            // option_moveRotateObjects_typeOfMovementRotation_groupBox
            // 
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_yzPlane_radioButton);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_xzPlane_radioButton);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_xyPlane_radioButton);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_rotationAngle_ultraTextEditor);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_rotationAngle_ultraLabel);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_apply_ultraButton);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_existingPosition_comboBox);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_existingPosition_ultraLabel);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_zVector_ultraLabel);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_yVector_ultraLabel);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_xVector_ultraLabel);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_applyZ_ultraButton);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_applyY_ultraButton);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_applyX_ultraButton);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_measureZ_ultraLabel);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_measureY_ultraLabel);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_measureX_ultraLabel);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_measureZ_ultraTextEditor);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_measureY_ultraTextEditor);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Controls.Add(this.option_moveRotateObjects_measureX_ultraTextEditor);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Location = new System.Drawing.Point(8, 8);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Name = "option_moveRotateObjects_typeOfMovementRotation_groupBox";
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Size = new System.Drawing.Size(168, 328);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.TabIndex = 2;
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.TabStop = false;
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.Text = " Movement/Rotation ";
            // 
            // option_moveRotateObjects_apply_ultraButton
            // 
            this.option_moveRotateObjects_apply_ultraButton.Location = new System.Drawing.Point(82, 293);
            this.option_moveRotateObjects_apply_ultraButton.Name = "option_moveRotateObjects_apply_ultraButton";
            this.option_moveRotateObjects_apply_ultraButton.Size = new System.Drawing.Size(80, 24);
            this.option_moveRotateObjects_apply_ultraButton.TabIndex = 17;
            this.option_moveRotateObjects_apply_ultraButton.Text = "Apply";
            // 
            // option_moveRotateObjects_existingPosition_comboBox
            // 
            this.option_moveRotateObjects_existingPosition_comboBox.Location = new System.Drawing.Point(8, 184);
            this.option_moveRotateObjects_existingPosition_comboBox.Name = "option_moveRotateObjects_existingPosition_comboBox";
            this.option_moveRotateObjects_existingPosition_comboBox.Size = new System.Drawing.Size(152, 23);
            this.option_moveRotateObjects_existingPosition_comboBox.TabIndex = 16;
            // 
            // option_moveRotateObjects_existingPosition_ultraLabel
            // 
            this.option_moveRotateObjects_existingPosition_ultraLabel.Location = new System.Drawing.Point(8, 168);
            this.option_moveRotateObjects_existingPosition_ultraLabel.Name = "option_moveRotateObjects_existingPosition_ultraLabel";
            this.option_moveRotateObjects_existingPosition_ultraLabel.Size = new System.Drawing.Size(96, 16);
            this.option_moveRotateObjects_existingPosition_ultraLabel.TabIndex = 15;
            this.option_moveRotateObjects_existingPosition_ultraLabel.Text = "Existing Position";
            // 
            // option_moveRotateObjects_zVector_ultraLabel
            // 
            this.option_moveRotateObjects_zVector_ultraLabel.Location = new System.Drawing.Point(8, 112);
            this.option_moveRotateObjects_zVector_ultraLabel.Name = "option_moveRotateObjects_zVector_ultraLabel";
            this.option_moveRotateObjects_zVector_ultraLabel.Size = new System.Drawing.Size(152, 16);
            this.option_moveRotateObjects_zVector_ultraLabel.TabIndex = 14;
            this.option_moveRotateObjects_zVector_ultraLabel.Text = "Z";
            // 
            // option_moveRotateObjects_yVector_ultraLabel
            // 
            this.option_moveRotateObjects_yVector_ultraLabel.Location = new System.Drawing.Point(8, 64);
            this.option_moveRotateObjects_yVector_ultraLabel.Name = "option_moveRotateObjects_yVector_ultraLabel";
            this.option_moveRotateObjects_yVector_ultraLabel.Size = new System.Drawing.Size(152, 16);
            this.option_moveRotateObjects_yVector_ultraLabel.TabIndex = 13;
            this.option_moveRotateObjects_yVector_ultraLabel.Text = "Y";
            // 
            // option_moveRotateObjects_xVector_ultraLabel
            // 
            this.option_moveRotateObjects_xVector_ultraLabel.Location = new System.Drawing.Point(8, 16);
            this.option_moveRotateObjects_xVector_ultraLabel.Name = "option_moveRotateObjects_xVector_ultraLabel";
            this.option_moveRotateObjects_xVector_ultraLabel.Size = new System.Drawing.Size(152, 16);
            this.option_moveRotateObjects_xVector_ultraLabel.TabIndex = 12;
            this.option_moveRotateObjects_xVector_ultraLabel.Text = "X";
            // 
            // option_moveRotateObjects_applyZ_ultraButton
            // 
            this.option_moveRotateObjects_applyZ_ultraButton.Location = new System.Drawing.Point(104, 136);
            this.option_moveRotateObjects_applyZ_ultraButton.Name = "option_moveRotateObjects_applyZ_ultraButton";
            this.option_moveRotateObjects_applyZ_ultraButton.Size = new System.Drawing.Size(56, 24);
            this.option_moveRotateObjects_applyZ_ultraButton.TabIndex = 6;
            this.option_moveRotateObjects_applyZ_ultraButton.Text = "Apply";
            // 
            // option_moveRotateObjects_applyY_ultraButton
            // 
            this.option_moveRotateObjects_applyY_ultraButton.Location = new System.Drawing.Point(104, 88);
            this.option_moveRotateObjects_applyY_ultraButton.Name = "option_moveRotateObjects_applyY_ultraButton";
            this.option_moveRotateObjects_applyY_ultraButton.Size = new System.Drawing.Size(56, 24);
            this.option_moveRotateObjects_applyY_ultraButton.TabIndex = 4;
            this.option_moveRotateObjects_applyY_ultraButton.Text = "Apply";
            // 
            // option_moveRotateObjects_applyX_ultraButton
            // 
            this.option_moveRotateObjects_applyX_ultraButton.Location = new System.Drawing.Point(104, 40);
            this.option_moveRotateObjects_applyX_ultraButton.Name = "option_moveRotateObjects_applyX_ultraButton";
            this.option_moveRotateObjects_applyX_ultraButton.Size = new System.Drawing.Size(56, 24);
            this.option_moveRotateObjects_applyX_ultraButton.TabIndex = 2;
            this.option_moveRotateObjects_applyX_ultraButton.Text = "Apply";
            // 
            // option_moveRotateObjects_measureZ_ultraLabel
            // 
            this.option_moveRotateObjects_measureZ_ultraLabel.Location = new System.Drawing.Point(56, 136);
            this.option_moveRotateObjects_measureZ_ultraLabel.Name = "option_moveRotateObjects_measureZ_ultraLabel";
            this.option_moveRotateObjects_measureZ_ultraLabel.Size = new System.Drawing.Size(48, 16);
            this.option_moveRotateObjects_measureZ_ultraLabel.TabIndex = 8;
            this.option_moveRotateObjects_measureZ_ultraLabel.Text = "___";
            // 
            // option_moveRotateObjects_measureY_ultraLabel
            // 
            this.option_moveRotateObjects_measureY_ultraLabel.Location = new System.Drawing.Point(56, 88);
            this.option_moveRotateObjects_measureY_ultraLabel.Name = "option_moveRotateObjects_measureY_ultraLabel";
            this.option_moveRotateObjects_measureY_ultraLabel.Size = new System.Drawing.Size(48, 16);
            this.option_moveRotateObjects_measureY_ultraLabel.TabIndex = 7;
            this.option_moveRotateObjects_measureY_ultraLabel.Text = "___";
            // 
            // option_moveRotateObjects_measureX_ultraLabel
            // 
            this.option_moveRotateObjects_measureX_ultraLabel.Location = new System.Drawing.Point(56, 40);
            this.option_moveRotateObjects_measureX_ultraLabel.Name = "option_moveRotateObjects_measureX_ultraLabel";
            this.option_moveRotateObjects_measureX_ultraLabel.Size = new System.Drawing.Size(48, 16);
            this.option_moveRotateObjects_measureX_ultraLabel.TabIndex = 6;
            this.option_moveRotateObjects_measureX_ultraLabel.Text = "___";
            // 
            // option_moveRotateObjects_measureZ_ultraTextEditor
            // 
            this.option_moveRotateObjects_measureZ_ultraTextEditor.AutoSize = true;
            this.option_moveRotateObjects_measureZ_ultraTextEditor.Location = new System.Drawing.Point(8, 136);
            this.option_moveRotateObjects_measureZ_ultraTextEditor.Name = "option_moveRotateObjects_measureZ_ultraTextEditor";
            this.option_moveRotateObjects_measureZ_ultraTextEditor.Size = new System.Drawing.Size(40, 24);
            this.option_moveRotateObjects_measureZ_ultraTextEditor.TabIndex = 5;
            // 
            // option_moveRotateObjects_measureY_ultraTextEditor
            // 
            this.option_moveRotateObjects_measureY_ultraTextEditor.AutoSize = true;
            this.option_moveRotateObjects_measureY_ultraTextEditor.Location = new System.Drawing.Point(8, 88);
            this.option_moveRotateObjects_measureY_ultraTextEditor.Name = "option_moveRotateObjects_measureY_ultraTextEditor";
            this.option_moveRotateObjects_measureY_ultraTextEditor.Size = new System.Drawing.Size(40, 24);
            this.option_moveRotateObjects_measureY_ultraTextEditor.TabIndex = 3;
            // 
            // option_moveRotateObjects_measureX_ultraTextEditor
            // 
            this.option_moveRotateObjects_measureX_ultraTextEditor.AutoSize = true;
            this.option_moveRotateObjects_measureX_ultraTextEditor.Location = new System.Drawing.Point(8, 40);
            this.option_moveRotateObjects_measureX_ultraTextEditor.Name = "option_moveRotateObjects_measureX_ultraTextEditor";
            this.option_moveRotateObjects_measureX_ultraTextEditor.Size = new System.Drawing.Size(40, 24);
            this.option_moveRotateObjects_measureX_ultraTextEditor.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(605, 312);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(184, 16);
            this.label12.TabIndex = 19;
            this.label12.Text = "Move and Rotate Objects";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(605, 200);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(160, 16);
            this.label13.TabIndex = 20;
            this.label13.Text = "Relink Positions";
            // 
            // tool_relinkPositions_panel
            // 
            this.tool_relinkPositions_panel.Controls.Add(this.option_relinkPositions_options_groupBox);
            this.tool_relinkPositions_panel.Location = new System.Drawing.Point(605, 216);
            this.tool_relinkPositions_panel.Name = "tool_relinkPositions_panel";
            this.tool_relinkPositions_panel.Size = new System.Drawing.Size(184, 88);
            this.tool_relinkPositions_panel.TabIndex = 21;
            // 
            // option_relinkPositions_options_groupBox
            // 
            this.option_relinkPositions_options_groupBox.Controls.Add(this.option_relinkPositions_relink_ultraButton);
            this.option_relinkPositions_options_groupBox.Controls.Add(this.ultraLabel2);
            this.option_relinkPositions_options_groupBox.Controls.Add(this.option_relinkPositions_sensibility_ultraTextEditor);
            this.option_relinkPositions_options_groupBox.Controls.Add(this.option_relinkPositions_sensibility_ultraLabel);
            this.option_relinkPositions_options_groupBox.Location = new System.Drawing.Point(8, 8);
            this.option_relinkPositions_options_groupBox.Name = "option_relinkPositions_options_groupBox";
            this.option_relinkPositions_options_groupBox.Size = new System.Drawing.Size(168, 72);
            this.option_relinkPositions_options_groupBox.TabIndex = 0;
            this.option_relinkPositions_options_groupBox.TabStop = false;
            this.option_relinkPositions_options_groupBox.Text = " Options ";
            // 
            // option_relinkPositions_relink_ultraButton
            // 
            this.option_relinkPositions_relink_ultraButton.Location = new System.Drawing.Point(88, 40);
            this.option_relinkPositions_relink_ultraButton.Name = "option_relinkPositions_relink_ultraButton";
            this.option_relinkPositions_relink_ultraButton.Size = new System.Drawing.Size(72, 24);
            this.option_relinkPositions_relink_ultraButton.TabIndex = 2;
            this.option_relinkPositions_relink_ultraButton.Text = "Relink";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(136, 18);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(24, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "cm";
            // 
            // option_relinkPositions_sensibility_ultraTextEditor
            // 
            this.option_relinkPositions_sensibility_ultraTextEditor.AutoSize = true;
            this.option_relinkPositions_sensibility_ultraTextEditor.Location = new System.Drawing.Point(88, 16);
            this.option_relinkPositions_sensibility_ultraTextEditor.Name = "option_relinkPositions_sensibility_ultraTextEditor";
            this.option_relinkPositions_sensibility_ultraTextEditor.Size = new System.Drawing.Size(40, 24);
            this.option_relinkPositions_sensibility_ultraTextEditor.TabIndex = 1;
            // 
            // option_relinkPositions_sensibility_ultraLabel
            // 
            this.option_relinkPositions_sensibility_ultraLabel.Location = new System.Drawing.Point(8, 18);
            this.option_relinkPositions_sensibility_ultraLabel.Name = "option_relinkPositions_sensibility_ultraLabel";
            this.option_relinkPositions_sensibility_ultraLabel.Size = new System.Drawing.Size(80, 16);
            this.option_relinkPositions_sensibility_ultraLabel.TabIndex = 0;
            this.option_relinkPositions_sensibility_ultraLabel.Text = "Sensibility:";
            // 
            // tool_resizePositions_panel
            // 
            this.tool_resizePositions_panel.Controls.Add(this.option_resizePositions_pivotType_groupBox);
            this.tool_resizePositions_panel.Location = new System.Drawing.Point(208, 419);
            this.tool_resizePositions_panel.Name = "tool_resizePositions_panel";
            this.tool_resizePositions_panel.Size = new System.Drawing.Size(184, 192);
            this.tool_resizePositions_panel.TabIndex = 22;
            // 
            // option_resizePositions_pivotType_groupBox
            // 
            this.option_resizePositions_pivotType_groupBox.Controls.Add(this.option_resizePositions_directZoomOut_radioButton);
            this.option_resizePositions_pivotType_groupBox.Controls.Add(this.option_resizePositions_existingPosition_comboBox);
            this.option_resizePositions_pivotType_groupBox.Controls.Add(this.option_resizePositions_existingPosition_radioButton);
            this.option_resizePositions_pivotType_groupBox.Controls.Add(this.option_resizePositions_directZoomIn_radioButton);
            this.option_resizePositions_pivotType_groupBox.Controls.Add(this.option_resizePositions_percentage_ultraLabel);
            this.option_resizePositions_pivotType_groupBox.Controls.Add(this.option_resizePositions_percentage_ultraTextEditor);
            this.option_resizePositions_pivotType_groupBox.Controls.Add(this.option_resizePositions_apply_ultraButton);
            this.option_resizePositions_pivotType_groupBox.Location = new System.Drawing.Point(8, 8);
            this.option_resizePositions_pivotType_groupBox.Name = "option_resizePositions_pivotType_groupBox";
            this.option_resizePositions_pivotType_groupBox.Size = new System.Drawing.Size(168, 176);
            this.option_resizePositions_pivotType_groupBox.TabIndex = 0;
            this.option_resizePositions_pivotType_groupBox.TabStop = false;
            this.option_resizePositions_pivotType_groupBox.Text = " Pivot Type ";
            // 
            // option_resizePositions_directZoomOut_radioButton
            // 
            this.option_resizePositions_directZoomOut_radioButton.Location = new System.Drawing.Point(8, 40);
            this.option_resizePositions_directZoomOut_radioButton.Name = "option_resizePositions_directZoomOut_radioButton";
            this.option_resizePositions_directZoomOut_radioButton.Size = new System.Drawing.Size(152, 16);
            this.option_resizePositions_directZoomOut_radioButton.TabIndex = 2;
            this.option_resizePositions_directZoomOut_radioButton.Text = "Direct Zoom Out";
            // 
            // option_resizePositions_existingPosition_comboBox
            // 
            this.option_resizePositions_existingPosition_comboBox.Location = new System.Drawing.Point(24, 88);
            this.option_resizePositions_existingPosition_comboBox.Name = "option_resizePositions_existingPosition_comboBox";
            this.option_resizePositions_existingPosition_comboBox.Size = new System.Drawing.Size(136, 23);
            this.option_resizePositions_existingPosition_comboBox.TabIndex = 4;
            // 
            // option_resizePositions_existingPosition_radioButton
            // 
            this.option_resizePositions_existingPosition_radioButton.Location = new System.Drawing.Point(8, 64);
            this.option_resizePositions_existingPosition_radioButton.Name = "option_resizePositions_existingPosition_radioButton";
            this.option_resizePositions_existingPosition_radioButton.Size = new System.Drawing.Size(152, 16);
            this.option_resizePositions_existingPosition_radioButton.TabIndex = 3;
            this.option_resizePositions_existingPosition_radioButton.Text = "Existing Position";
            // 
            // option_resizePositions_directZoomIn_radioButton
            // 
            this.option_resizePositions_directZoomIn_radioButton.Location = new System.Drawing.Point(8, 16);
            this.option_resizePositions_directZoomIn_radioButton.Name = "option_resizePositions_directZoomIn_radioButton";
            this.option_resizePositions_directZoomIn_radioButton.Size = new System.Drawing.Size(152, 16);
            this.option_resizePositions_directZoomIn_radioButton.TabIndex = 1;
            this.option_resizePositions_directZoomIn_radioButton.Text = "Direct Zoom In";
            // 
            // option_resizePositions_percentage_ultraLabel
            // 
            this.option_resizePositions_percentage_ultraLabel.Location = new System.Drawing.Point(24, 120);
            this.option_resizePositions_percentage_ultraLabel.Name = "option_resizePositions_percentage_ultraLabel";
            this.option_resizePositions_percentage_ultraLabel.Size = new System.Drawing.Size(88, 16);
            this.option_resizePositions_percentage_ultraLabel.TabIndex = 4;
            this.option_resizePositions_percentage_ultraLabel.Text = "Percentage";
            // 
            // option_resizePositions_percentage_ultraTextEditor
            // 
            this.option_resizePositions_percentage_ultraTextEditor.AutoSize = true;
            this.option_resizePositions_percentage_ultraTextEditor.Location = new System.Drawing.Point(112, 120);
            this.option_resizePositions_percentage_ultraTextEditor.Name = "option_resizePositions_percentage_ultraTextEditor";
            this.option_resizePositions_percentage_ultraTextEditor.Size = new System.Drawing.Size(48, 24);
            this.option_resizePositions_percentage_ultraTextEditor.TabIndex = 5;
            // 
            // option_resizePositions_apply_ultraButton
            // 
            this.option_resizePositions_apply_ultraButton.Location = new System.Drawing.Point(80, 144);
            this.option_resizePositions_apply_ultraButton.Name = "option_resizePositions_apply_ultraButton";
            this.option_resizePositions_apply_ultraButton.Size = new System.Drawing.Size(80, 24);
            this.option_resizePositions_apply_ultraButton.TabIndex = 6;
            this.option_resizePositions_apply_ultraButton.Text = "Apply";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(208, 395);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 16);
            this.label14.TabIndex = 23;
            this.label14.Text = "Resize Positions";
            // 
            // option_moveRotateObjects_rotationAngle_ultraLabel
            // 
            this.option_moveRotateObjects_rotationAngle_ultraLabel.Location = new System.Drawing.Point(8, 213);
            this.option_moveRotateObjects_rotationAngle_ultraLabel.Name = "option_moveRotateObjects_rotationAngle_ultraLabel";
            this.option_moveRotateObjects_rotationAngle_ultraLabel.Size = new System.Drawing.Size(96, 18);
            this.option_moveRotateObjects_rotationAngle_ultraLabel.TabIndex = 18;
            this.option_moveRotateObjects_rotationAngle_ultraLabel.Text = "Rotation Angle";
            // 
            // option_moveRotateObjects_rotationAngle_ultraTextEditor
            // 
            this.option_moveRotateObjects_rotationAngle_ultraTextEditor.AutoSize = true;
            this.option_moveRotateObjects_rotationAngle_ultraTextEditor.Location = new System.Drawing.Point(119, 213);
            this.option_moveRotateObjects_rotationAngle_ultraTextEditor.Name = "option_moveRotateObjects_rotationAngle_ultraTextEditor";
            this.option_moveRotateObjects_rotationAngle_ultraTextEditor.Size = new System.Drawing.Size(41, 24);
            this.option_moveRotateObjects_rotationAngle_ultraTextEditor.TabIndex = 19;
            // 
            // option_moveRotateObjects_xyPlane_radioButton
            // 
            this.option_moveRotateObjects_xyPlane_radioButton.AutoSize = true;
            this.option_moveRotateObjects_xyPlane_radioButton.Location = new System.Drawing.Point(8, 240);
            this.option_moveRotateObjects_xyPlane_radioButton.Name = "option_moveRotateObjects_xyPlane_radioButton";
            this.option_moveRotateObjects_xyPlane_radioButton.Size = new System.Drawing.Size(69, 19);
            this.option_moveRotateObjects_xyPlane_radioButton.TabIndex = 20;
            this.option_moveRotateObjects_xyPlane_radioButton.TabStop = true;
            this.option_moveRotateObjects_xyPlane_radioButton.Text = "XY Plane";
            this.option_moveRotateObjects_xyPlane_radioButton.UseVisualStyleBackColor = true;
            // 
            // option_moveRotateObjects_xzPlane_radioButton
            // 
            this.option_moveRotateObjects_xzPlane_radioButton.AutoSize = true;
            this.option_moveRotateObjects_xzPlane_radioButton.Location = new System.Drawing.Point(8, 258);
            this.option_moveRotateObjects_xzPlane_radioButton.Name = "option_moveRotateObjects_xzPlane_radioButton";
            this.option_moveRotateObjects_xzPlane_radioButton.Size = new System.Drawing.Size(69, 19);
            this.option_moveRotateObjects_xzPlane_radioButton.TabIndex = 21;
            this.option_moveRotateObjects_xzPlane_radioButton.TabStop = true;
            this.option_moveRotateObjects_xzPlane_radioButton.Text = "XZ Plane";
            this.option_moveRotateObjects_xzPlane_radioButton.UseVisualStyleBackColor = true;
            // 
            // option_moveRotateObjects_yzPlane_radioButton
            // 
            this.option_moveRotateObjects_yzPlane_radioButton.AutoSize = true;
            this.option_moveRotateObjects_yzPlane_radioButton.Location = new System.Drawing.Point(8, 277);
            this.option_moveRotateObjects_yzPlane_radioButton.Name = "option_moveRotateObjects_yzPlane_radioButton";
            this.option_moveRotateObjects_yzPlane_radioButton.Size = new System.Drawing.Size(69, 19);
            this.option_moveRotateObjects_yzPlane_radioButton.TabIndex = 22;
            this.option_moveRotateObjects_yzPlane_radioButton.TabStop = true;
            this.option_moveRotateObjects_yzPlane_radioButton.Text = "YZ Plane";
            this.option_moveRotateObjects_yzPlane_radioButton.UseVisualStyleBackColor = true;
            // 
            // ToolContainer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(1016, 778);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tool_resizePositions_panel);
            this.Controls.Add(this.tool_relinkPositions_panel);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tool_moveRotateObjects_panel);
            this.Controls.Add(this.tool_moveBackground_panel);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tool_setStageSize_panel);
            this.Controls.Add(this.tool_makePositionCircle_panel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tool_resizeBackground_panel);
            this.Controls.Add(this.tool_rotatePositions_panel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tool_makePositionLine_panel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tool_getMeasure_panel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tool_makePositionArray_panel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tool_makePositionSingle_panel);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ToolContainer";
            this.Text = "ToolContainer";
            this.Load += new System.EventHandler(this.ToolContainer_Load);
            this.tool_makePositionSingle_panel.ResumeLayout(false);
            this.option_makePositionSingle_vectorsCreation_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionSingle_tilt_textBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionSingle_pan_textBox)).EndInit();
            this.option_makePositionSingle_generalProperties_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionSingle_positionName_textBox)).EndInit();
            this.tool_makePositionArray_panel.ResumeLayout(false);
            this.option_makePositionArray_vectorsCreation_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionArray_tilt_textBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionArray_pan_textBox)).EndInit();
            this.option_makePositionArray_generalProperties_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionArray_positionFormatString_textBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionArray_extrudeCount_textBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionArray_strideCount_textBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionArray_extrude_textBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionArray_stride_textBox)).EndInit();
            this.tool_getMeasure_panel.ResumeLayout(false);
            this.option_getMeasure_general_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_getMeasure_measure_textBox)).EndInit();
            this.tool_makePositionLine_panel.ResumeLayout(false);
            this.option_makePositionLine_vectorsCreation_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionLine_tilt_textBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionLine_pan_textBox)).EndInit();
            this.option_makePositionLine_typeOfCreation_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionLine_count_textBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionLine_measure_textBox)).EndInit();
            this.option_makePositionLine_generalProperties_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionLine_positionFormatString_textBox)).EndInit();
            this.tool_rotatePositions_panel.ResumeLayout(false);
            this.option_rotatePositions_typeOfRotation_groupBox.ResumeLayout(false);
            this.option_rotatePositions_rotationReference_groupBox.ResumeLayout(false);
            this.tool_resizeBackground_panel.ResumeLayout(false);
            this.option_resizeBackground_resizeOptions_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_resizeBackground_zMeasure_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_resizeBackground_yMeasure_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_resizeBackground_xMeasure_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_resizeBackground_resizeFactor_textBox)).EndInit();
            this.tool_makePositionCircle_panel.ResumeLayout(false);
            this.option_makePositionCircle_countingAndMeasures_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionCircle_measure_textBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionCircle_count_textBox)).EndInit();
            this.option_makePositionCircle_pivotType_groupBox.ResumeLayout(false);
            this.option_makePositionCircle_typeOfCreation_groupBox.ResumeLayout(false);
            this.option_makePositionCircle_vectorsCreation_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionCircle_tilt_textBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionCircle_pan_textBox)).EndInit();
            this.option_makePositionCircle_generalProperties_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_makePositionCircle_positionFormatString_textBox)).EndInit();
            this.tool_setStageSize_panel.ResumeLayout(false);
            this.option_setStageSize_general_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_setStageSize_measureToSet_textBox)).EndInit();
            this.tool_moveBackground_panel.ResumeLayout(false);
            this.option_moveBackground_moveOptions_groupBox.ResumeLayout(false);
            this.tool_moveRotateObjects_panel.ResumeLayout(false);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.ResumeLayout(false);
            this.option_moveRotateObjects_typeOfMovementRotation_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_moveRotateObjects_measureZ_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_moveRotateObjects_measureY_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_moveRotateObjects_measureX_ultraTextEditor)).EndInit();
            this.tool_relinkPositions_panel.ResumeLayout(false);
            this.option_relinkPositions_options_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_relinkPositions_sensibility_ultraTextEditor)).EndInit();
            this.tool_resizePositions_panel.ResumeLayout(false);
            this.option_resizePositions_pivotType_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_resizePositions_percentage_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.option_moveRotateObjects_rotationAngle_ultraTextEditor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
