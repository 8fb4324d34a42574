namespace QuaviVel {
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinEditors;
	using VsdPosViewport;
	using Infragistics.Win.Misc;
	public partial class CreateNewGroupOfPicturesForm : System.Windows.Forms.Form {
		UltraLabel description_ultraLabel;
		UltraButton createPicture_ultraButton;
		UltraButton deletePicture_ultraButton;
		UltraButton selectionTool_ultraButton;
		UltraButton zoomTool_ultraButton;
		UltraButton moveCamera_ultraButton;
		UltraButton cancel_ultraButton;
		UltraButton ok_ultraButton;
		UltraButton rotateCamera_ultraButton;
		UltraButton leftView_ultraButton;
		UltraButton topView_ultraButton;
		UltraButton frontView_ultraButton;
		UltraButton polygonDistribution_ultraButton;
		VsdPosViewportControl viewport_vsdPosViewportControl;
		UltraButton movePicture_ultraButton;
		UltraButton rotatePicture_ultraButton;
		UltraLabel pictureFilename_ultraLabel;
		UltraTextEditor pictureFilename_ultraTextEditor;
		UltraButton browse_ultraButton;
		UltraLabel pictureHeight_ultraLabel;
		UltraTextEditor pictureHeight_ultraTextEditor;
		UltraButton update_ultraButton;
		GroupBox selectedPictureProperties_groupBox;
		GroupBox siteProperties_groupBox;
		UltraTextEditor stageSize_ultraTextEditor;
		UltraLabel stageSize_ultraLabel;
		UltraTextEditor squareSize_ultraTextEditor;
		UltraLabel squareSize_ultraLabel;
		UltraTextEditor siteName_ultraTextEditor;
		UltraLabel siteName_ultraLabel;
	}
}
