/*
 * Connects the main form to a native site model that it reaches through raw pointers looked up by
 * name with GetSitePointer, using a site form's Text as the name. It rebuilds the object tree and
 * object grid from a site's root node, records and replays undo/redo operations, and converts
 * between direction vectors and pan/tilt angles. It also adds new picture groups to the library
 * and checks reference files on disk. Undo and Redo ask URManager for the type of the next step,
 * build a container of that type from the current site, pass it to URManager and apply the
 * operation it returns back to the site.
 */
using System;
using System.Collections;
using System.Media;
using System.Windows.Forms;

using System.Runtime.InteropServices;

using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;

using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using MiveBex_Fireworks.Positions;

namespace QuaviVel {
	public partial class MainForm : Form{

		unsafe public void UpdateObjectHierarchy(Form siteForm) {

			SiteForm sForm = siteForm as SiteForm;

			Infragistics.Win.UltraWinTree.UltraTreeNode root;
			ObjectHierarchyNode* node;

			// Clearing first keeps repeated calls from stacking old trees; the helper then fills
			// the tree under the one "root" node, starting from the native root node.
			objectHierarchy_ultraTree.Nodes.Clear();
			root = objectHierarchy_ultraTree.Nodes.Add(
				"root", sForm.Text);
			node = ((Site*)GetSitePointer(sForm.Text))->GetRootNode();
			UpdateObjectHierarchy_P(
				root, node, sForm);
		}

		unsafe public void UpdateObjectDatabase(Form siteForm) {

			SiteForm sForm = siteForm as SiteForm;

			Site* site;
			ObjectHierarchyNode* node;

			site = (Site*)GetSitePointer(sForm.Text);
			objectDatabase_ultraGrid.Text = sForm.Text;
			// Rows are emptied before the recursive refill, and the selection is set only
			// afterwards so that it works on the new rows.
			objectDatabase_ultraDataSource.Rows.Clear();
			node = site->GetRootNode();
			UpdateObjectDatabase_P(node);
			UpdateSelectionOnObjectDatabase(sForm);
		}

		/// <summary>
		/// The three Add methods differ only in the operation type they record, and Undo and Redo
		/// later read that type back to choose a matching container.
		/// </summary>
		unsafe public void AddPositionsToUR(string siteName) {

			UndoRedoOperation_Positions operation;

			operation = new UndoRedoOperation_Positions(
				(Site*)GetSitePointer(siteName));
			URManager.AddOperation(
				operation);
		}

		unsafe public void AddObjectsToUR(string siteName) {

			UndoRedoOperation_Objects operation;

			operation = new UndoRedoOperation_Objects(
				(Site*)GetSitePointer(siteName));
			URManager.AddOperation(
				operation);
		}

		unsafe public void AddPositionsAndObjectsToUR(string siteName) {

			UndoRedoOperation_PositionsObjects operation;

			operation = new UndoRedoOperation_PositionsObjects(
				(Site*)GetSitePointer(siteName));
			URManager.AddOperation(
				operation);
		}

		public void RemoveLastOperationFromUR() {
			URManager.RemoveLastOperation();
		}

		unsafe public void Undo(string siteName) {

			Site* site;
			UndoRedoOperation op=null;

			site = (Site*)GetSitePointer(siteName);

			if (URManager.CanUndo()) {

				UNDOREDOOPERATION_TYPE type;
				type = URManager.GetUndoOperationType();

				// Each recorded type gets a container of the same type for the present state.
				switch (type) {

					case UNDOREDOOPERATION_TYPE.URO_POSITIONS:
						op = new UndoRedoOperation_Positions(site);
						break;
					case UNDOREDOOPERATION_TYPE.URO_OBJECTS:
						op = new UndoRedoOperation_Objects(site);
						break;
					case UNDOREDOOPERATION_TYPE.URO_POSITIONSOBJECTS:
						op = new UndoRedoOperation_PositionsObjects(site);
						break;
				}
				// The container holds the current state and goes to URManager, and the operation
				// returned is the one written to the site.
				op = URManager.UndoOperation(op);
				op.ApplyToSite(site);
			} else {
				// With nothing to undo, the site is left untouched and Module1.Beep is called
				// instead.
				Module1.Beep(
					100u,
					100u);
			}
		}

		unsafe public void Redo(string siteName) {

			Site* site;
			UndoRedoOperation op = null;

			site = (Site*)GetSitePointer(siteName);

			if ( URManager.CanRedo()) {

				UNDOREDOOPERATION_TYPE type;
				type = URManager.GetRedoOperationType();

				switch (type) {

					case UNDOREDOOPERATION_TYPE.URO_POSITIONS:
						op = new UndoRedoOperation_Positions(site);
						break;
					case UNDOREDOOPERATION_TYPE.URO_OBJECTS:
						op = new UndoRedoOperation_Objects(site);
						break;
					case UNDOREDOOPERATION_TYPE.URO_POSITIONSOBJECTS:
						op = new UndoRedoOperation_PositionsObjects(site);
						break;
				}
				op = URManager.RedoOperation(op);
				op.ApplyToSite(site);
			} else {
				Module1.Beep(
					100u,
					100u);
			}
		}

		/// <summary>
		/// Pan is the angle in degrees in the x–z plane, measured from +x toward +z in the range 0
		/// to 360. Math.Atan only covers -90 to 90, so the signs of x and z pick the quadrant; for
		/// example, x=-1 and z=1 give 180-45=135. Tilt is asin(y), so y must lie in [-1,1] or
		/// Math.Asin returns NaN.
		/// </summary>
		unsafe public void FromCoordToPolar(
			float x, float y, float z, float* pan, float* tilt) {

			if (x>=0 && z>=0) {
				// When x is zero, pan is set directly and no division happens; x=z=0 lands here
				// and gives 90.
				if (x != 0.0f) {
					*pan = (float)((float)Math.Atan(z/x)*
						57.2957763671875);
				} else {
					*pan = 90.0f;
				}
			} else if (x<0 && z>=0) {
				*pan = (float)(
					180 - (float)Math.Atan(z/(-x))*
						57.2957763671875);
			} else if (x<0 && z<0) {
				*pan = (float)(
					(float)Math.Atan((-z)/(-x))*
					57.2957763671875 + 180);
			} else if (x>=0 && z<0) {
				// When x is zero and z is negative, the direction points straight along -z, so pan
				// is 270.
				if (x != 0.0f) {
					*pan = (float)(
						360 - (float)Math.Atan((-z)/x)*
						57.2957763671875);
				} else {
					*pan = 270.0f;
				}
			}
			*tilt = (float)((float)Math.Asin(y)*
				57.2957763671875);
		}
		/// <summary>
		/// Inverse of FromCoordToPolar: the degrees are turned into radians, then
		/// x=cos(pan)cos(tilt), y=sin(tilt) and z=sin(pan)cos(tilt). For example, pan=90 and tilt=0
		/// give about (0,0,1).
		/// </summary>
		unsafe public void FromPolarToCoord(
			float pan, float tilt, float* x, float* y, float* z) {

			float temp;
			pan *= 0.017453292f;
			tilt *= 0.017453292f;
			temp = (float)(Math.Cos(tilt));
			*x = (float)((float)Math.Cos(pan)*(double)temp);
			*y = (float)(Math.Sin(tilt));
			temp = (float)(Math.Cos(tilt));
			*z = (float)((float)Math.Sin(pan)*(double)temp);
		}
		
		/// <summary>
		/// Math.Round rounds midpoints to even by default, and decimals outside 0–15 throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public float TrimFloatValue(float val, int decimals) {
			return ((float)Math.Round(val, decimals));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ReferencesAreAllVisible(ArrayList strings) {

			int i;
			int numOfStrings = strings.Count;

			// The loop stops at the first path File.Exists rejects; an empty list returns true,
			// and a non-string entry becomes null, which counts as missing.
			for (i=0;i<(numOfStrings);++i) {
				if (!System.IO.File.Exists(strings[i] as string)) {
					return false;
				}
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool CreateNewGroupOfPictures() {

			CreateNewGroupOfPicturesForm groupOfPicturesForm;
			groupOfPicturesForm = new CreateNewGroupOfPicturesForm();
			if (groupOfPicturesForm.ShowDialog() == DialogResult.OK) {

				// The new site is added to the library first (under a free name), then the tree
				// and grids are refreshed so they show it and its window opens. Only OK returns
				// true; cancel adds nothing.
				Site* site = groupOfPicturesForm.GetSite();
				string siteName = VSDSupport.General.PGString_To_NETString(&site->name).Trim();
				// A blank name falls back to "Site" before GetFreeSiteName picks the name to use.
				AssignText(&site->name, GetFreeSiteName((siteName.Length > 0) ? siteName : "Site"));
				((SiteLibrary*)library)->InsertSite(
					groupOfPicturesForm.GetSite());
				RefreshLibraryTree();
				LoadGrids();
				CreateFormForSite(site);
				projectModified = true;
				return true;
			}
			return false;
		}

		public void RearrangePathsIfRequired() {

			RearrangePathForm rearrangePathForm;
			ArrayList referenceList = GetReferenceList();
			// The dialog appears only when a reference is missing, and the paths are rearranged
			// only when the user confirms with OK.
			if (!ReferencesAreAllVisible(referenceList)) {
				rearrangePathForm = new RearrangePathForm();
				rearrangePathForm.SetPaths(referenceList);
				if (rearrangePathForm.ShowDialog() == DialogResult.OK) {
					RearrangePaths(libraryFilename);
				}
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool CheckForCorrectVersion() {
			return true;
		}

		public void AddNewOpenedFile(string str) {
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool CheckForOpenedFile(string str) {
			return false;
		}

		public void RemoveOpenedFile(string str) {
		}
	}
}
