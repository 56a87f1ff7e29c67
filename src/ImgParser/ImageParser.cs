/*
 * Main Windows Forms window. It opens one 2D image, an XY figure, or a stack of slice images
 * treated as a 3D body, and shows the current picture in a picture box. Menu handlers pick a
 * Status mode and clear the drag rectangle; the picture box mouse-down, mouse-move and mouse-up
 * handlers then act on that mode: cropping a region, blacking out pixels, tracing an outline,
 * picking points or fixing XY axis points. Mesh and output commands hand work to TwoDimImage and
 * ThreeDimImage, then draw the result or list it in a DataShowWindow. File commands read node,
 * element and displacement text into the 3D body, and the check command merges duplicate nodes,
 * finds boundary faces and writes text files to the working directory.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace ImgParser
{
public partial class ImageParser : System.Windows.Forms.Form
{
	/// <summary>
	/// Control fields up to the components container are built in InitializeComponent. Their texts,
	/// shortcuts, visibility and layout are read from the form's resource file rather than set in
	/// code.
	/// </summary>
	private System.Windows.Forms.MainMenu mainMenu1;
	private System.Windows.Forms.MenuItem menuItem52;
	private System.Windows.Forms.MenuItem menuItem53;
    private System.Windows.Forms.MenuItem menuItem55;
    private System.Windows.Forms.MenuItem menuItem56;
	private System.Windows.Forms.MenuItem menuItem57;
	private System.Windows.Forms.MenuItem menuItem58;
	private System.Windows.Forms.MenuItem menuItem59;
    private System.Windows.Forms.MenuItem fileItem;
	private System.Windows.Forms.MenuItem newFile;
	private System.Windows.Forms.MenuItem openFile;
	private System.Windows.Forms.MenuItem loadFile;
	private System.Windows.Forms.MenuItem writeFile;
	private System.Windows.Forms.MenuItem printFile;
	private System.Windows.Forms.MenuItem exitFile;
    private System.Windows.Forms.MenuItem editItem;
	private System.Windows.Forms.MenuItem cutEdit;
    private System.Windows.Forms.MenuItem pasteEdit;
    private System.Windows.Forms.MenuItem replaceEdit;
    private System.Windows.Forms.MenuItem menuItem3;
    private System.Windows.Forms.MenuItem menuItem4;
    private System.Windows.Forms.MenuItem helpItem;
    private System.Windows.Forms.MenuItem aboutHelp;
    private System.Windows.Forms.MenuItem invertEdit;
    private System.Windows.Forms.MenuItem viewItem;
	private System.Windows.Forms.MenuItem roiView;
	private System.Windows.Forms.MenuItem zoomInView;
	private System.Windows.Forms.MenuItem zoomOutView;
	private System.Windows.Forms.MenuItem ascDataView;
	private System.Windows.Forms.MenuItem rotationView;
    private System.Windows.Forms.MenuItem twoDFieldItem;
    private System.Windows.Forms.MenuItem setXScale2D;
    private System.Windows.Forms.MenuItem setYScale2D;
    private System.Windows.Forms.MenuItem pixelStat2D;
    private System.Windows.Forms.MenuItem defineZone2D;
    private System.Windows.Forms.MenuItem outputOutline2D;
    private System.Windows.Forms.MenuItem meshField2D;
	private System.Windows.Forms.MenuItem size2D;
    private System.Windows.Forms.MenuItem mesh2D;
    private System.Windows.Forms.MenuItem outputMesh2D;
    private System.Windows.Forms.MenuItem viewMesh2D;
    private System.Windows.Forms.StatusBar statusBar;
    private System.Windows.Forms.MenuItem pointItem;
    private System.Windows.Forms.MenuItem selectPoint;
    private System.Windows.Forms.MenuItem viewPoint;
    private System.Windows.Forms.MenuItem lineItem;
    private System.Windows.Forms.MenuItem selectOutline;
    private System.Windows.Forms.MenuItem smoothLine;
    private System.Windows.Forms.MenuItem viewLine;
    private System.Windows.Forms.ToolBar toolBar;
    private System.Windows.Forms.PictureBox pictureBox;
	private System.Windows.Forms.MenuItem openXYFile;
	private System.Windows.Forms.MenuItem open2DFile;
	private System.Windows.Forms.MenuItem open3DFile;
	private System.Windows.Forms.MenuItem refreshView;
	private System.Windows.Forms.TrackBar sliceNoBar;
	private System.Windows.Forms.TextBox sliceNoBox;
	private System.Windows.Forms.Timer threeDTimer;
	private System.Windows.Forms.MenuItem threeDBodyItem;
	private System.Windows.Forms.MenuItem setXScale3D;
	private System.Windows.Forms.MenuItem setYScale3D;
	private System.Windows.Forms.MenuItem setZScale3D;
	private System.Windows.Forms.MenuItem outputSurface3D;
	private System.Windows.Forms.MenuItem mesh3D;
	private System.Windows.Forms.MenuItem outputMesh3D;
	private System.Windows.Forms.MenuItem viewMesh3D;
	private System.Windows.Forms.MenuItem meshBody3D;
	private System.Windows.Forms.MenuItem size3D;
	private System.Windows.Forms.MenuItem xyFigureItem;
	private System.Windows.Forms.MenuItem setOriginXY;
	private System.Windows.Forms.MenuItem setXCoordXY;
	private System.Windows.Forms.MenuItem setYCoordXY;
	private System.Windows.Forms.MenuItem setInterval3D;
	private System.Windows.Forms.MenuItem menuItem1;
	private System.Windows.Forms.MenuItem summary2D;
	private System.Windows.Forms.MenuItem outputNodes2D;
	private System.Windows.Forms.MenuItem outputElements2D;
	private System.Windows.Forms.MenuItem outputNodes3D;
	private System.Windows.Forms.MenuItem outputElements3D;
	private System.Windows.Forms.MenuItem summary3D;
    /// <summary>
    /// Owns the slice timer, so Dispose releases it together with the form.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Each RoiView crop offsets this by the crop's top-left and sets its size to the crop's size,
    /// so repeated crops add up. Opening a slice stack replaces it with the stack's own rectangle.
    /// </summary>
    private System.Drawing.Rectangle roiRect;				//assume the coordinate origin at left-top corner of the original image
    /// <summary>
    /// MouseDown stores the drag anchor here and MouseMove sets Width and Height as pointer minus
    /// anchor, so Right and Bottom always equal the latest pointer position. Width and Height go
    /// negative when the drag runs up or left. Mode-selecting menu handlers reset it to empty so
    /// the first move has no old shape to erase.
    /// </summary>
    private System.Drawing.Rectangle mouseSelectRect;		//coordinate origin is at left-top corner.
    /// <summary>
    /// Set by the menu handlers and read by the three picture box mouse handlers and the slice
    /// timer. InitializeProperty puts it back to Free.
    /// </summary>
    private Status	status;		//Indicates present status of programme . 
	private Image img = null;		//original image.
	private Image roiImg = null;		//region of interest image
	private XYImage xyImage =null;		//object handling XY curve
	/// <summary>
	/// The 2D slice that scale, mesh, histogram and outline commands act on. For a slice stack it
	/// is replaced by the stack's current slice each time DrawThreeDImage runs.
	/// </summary>
	private TwoDimImage work2DImg = null;
    /// <summary>
    /// Set by opening a slice stack, or created empty when a node file with three coordinates per
    /// node is loaded.
    /// </summary>
    private ThreeDimImage threeDImg = null;
    /// <summary>
    /// Replaced by a new empty Line when outline tracing or point picking starts, and set to null
    /// by InitializeProperty.
    /// </summary>
    private Line workLine = null;		//Point pairs adopted by user
    private int[] attenuationCoef = new int[3]{10,50,250};		// representing white, gray, black
	private System.Windows.Forms.MenuItem menuItem2;
	private System.Windows.Forms.MenuItem menuItem5;
	private System.Windows.Forms.MenuItem nodeFile;
	private System.Windows.Forms.MenuItem elementFile;
	private System.Windows.Forms.MenuItem displacementFile;
	private System.Windows.Forms.MenuItem menuItem6;
	private System.Windows.Forms.MenuItem mammography3D;
	private System.Windows.Forms.MenuItem xProjection3D;
	private System.Windows.Forms.MenuItem yProjection3D;
	private System.Windows.Forms.MenuItem zProjection3D;
	private System.Windows.Forms.MenuItem writeNodesFile;
	private System.Windows.Forms.MenuItem writeElementsFile;
	private System.Windows.Forms.MenuItem checkFile;
	private double pixSize = 0;
    /// <summary>
    /// The mouse modes. MouseUp switches on them, MouseMove chooses between a cross, a rubber line
    /// from the XY origin or a dashed frame from them, and the timer only steps slices in
    /// ThreeDLoop. Free is numbered 1, so the field's zero default is no named mode until the
    /// constructor runs InitializeProperty.
    /// </summary>
    private enum Status{Free=1,RoiView,SelectOutline,Cut,ThreeDLoop,SetOrigin,
    SetXAxis,SetYAxis,SelectPoints};
    /// <summary>
    /// Controls must exist before InitializeProperty, because it enables and disables menu items.
    /// The slice bar, slice box and timer stay hidden and off until a slice stack is opened.
    /// </summary>
    public ImageParser()
	{
		InitializeComponent();
		InitializeProperty();
		sliceNoBar.Visible = false;
		sliceNoBox.Visible = false;
		threeDTimer.Enabled = false;
	}
	/// <summary>
	/// Standard form disposal. Disposing the container also disposes the timer created with it.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if( components != null )
				components.Dispose();
		}
		base.Dispose( disposing );
	}
	#region Windows Form Designer generated code
	/// <summary>
	/// Builds the main menu tree, the status bar, toolbar, picture box, slice bar and slice box,
	/// and wires their events. Several menu items get no Click handler. The View Line item is bound
	/// to viewPoint_Click, so it shows the same point table as View Point. Mouse-down on the form,
	/// slice bar or slice box all go to ImageParser_MouseDown, which stops the slice timer.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ImageParser));
		this.mainMenu1 = new System.Windows.Forms.MainMenu();
		this.fileItem = new System.Windows.Forms.MenuItem();
		this.newFile = new System.Windows.Forms.MenuItem();
		this.openFile = new System.Windows.Forms.MenuItem();
		this.openXYFile = new System.Windows.Forms.MenuItem();
		this.open2DFile = new System.Windows.Forms.MenuItem();
		this.open3DFile = new System.Windows.Forms.MenuItem();
		this.loadFile = new System.Windows.Forms.MenuItem();
		this.nodeFile = new System.Windows.Forms.MenuItem();
		this.elementFile = new System.Windows.Forms.MenuItem();
		this.displacementFile = new System.Windows.Forms.MenuItem();
		this.menuItem52 = new System.Windows.Forms.MenuItem();
		this.writeFile = new System.Windows.Forms.MenuItem();
		this.writeNodesFile = new System.Windows.Forms.MenuItem();
		this.writeElementsFile = new System.Windows.Forms.MenuItem();
		this.printFile = new System.Windows.Forms.MenuItem();
		this.menuItem53 = new System.Windows.Forms.MenuItem();
		this.exitFile = new System.Windows.Forms.MenuItem();
		this.editItem = new System.Windows.Forms.MenuItem();
		this.cutEdit = new System.Windows.Forms.MenuItem();
		this.pasteEdit = new System.Windows.Forms.MenuItem();
		this.replaceEdit = new System.Windows.Forms.MenuItem();
        this.invertEdit = new System.Windows.Forms.MenuItem();
        this.viewItem = new System.Windows.Forms.MenuItem();
		this.roiView = new System.Windows.Forms.MenuItem();
		this.zoomInView = new System.Windows.Forms.MenuItem();
		this.zoomOutView = new System.Windows.Forms.MenuItem();
		this.ascDataView = new System.Windows.Forms.MenuItem();
		this.rotationView = new System.Windows.Forms.MenuItem();
		this.refreshView = new System.Windows.Forms.MenuItem();
		this.pointItem = new System.Windows.Forms.MenuItem();
		this.selectPoint = new System.Windows.Forms.MenuItem();
		this.menuItem5 = new System.Windows.Forms.MenuItem();
		this.viewPoint = new System.Windows.Forms.MenuItem();
		this.lineItem = new System.Windows.Forms.MenuItem();
		this.selectOutline = new System.Windows.Forms.MenuItem();
		this.smoothLine = new System.Windows.Forms.MenuItem();
		this.menuItem55 = new System.Windows.Forms.MenuItem();
		this.viewLine = new System.Windows.Forms.MenuItem();
		this.xyFigureItem = new System.Windows.Forms.MenuItem();
		this.setOriginXY = new System.Windows.Forms.MenuItem();
		this.setXCoordXY = new System.Windows.Forms.MenuItem();
		this.setYCoordXY = new System.Windows.Forms.MenuItem();
		this.twoDFieldItem = new System.Windows.Forms.MenuItem();
		this.setXScale2D = new System.Windows.Forms.MenuItem();
		this.setYScale2D = new System.Windows.Forms.MenuItem();
		this.menuItem56 = new System.Windows.Forms.MenuItem();
		this.pixelStat2D = new System.Windows.Forms.MenuItem();
		this.defineZone2D = new System.Windows.Forms.MenuItem();
		this.menuItem2 = new System.Windows.Forms.MenuItem();
		this.outputOutline2D = new System.Windows.Forms.MenuItem();
		this.menuItem57 = new System.Windows.Forms.MenuItem();
		this.meshField2D = new System.Windows.Forms.MenuItem();
		this.size2D = new System.Windows.Forms.MenuItem();
		this.mesh2D = new System.Windows.Forms.MenuItem();
		this.outputMesh2D = new System.Windows.Forms.MenuItem();
		this.outputNodes2D = new System.Windows.Forms.MenuItem();
		this.outputElements2D = new System.Windows.Forms.MenuItem();
		this.menuItem3 = new System.Windows.Forms.MenuItem();
		this.viewMesh2D = new System.Windows.Forms.MenuItem();
		this.summary2D = new System.Windows.Forms.MenuItem();
		this.threeDBodyItem = new System.Windows.Forms.MenuItem();
		this.setInterval3D = new System.Windows.Forms.MenuItem();
		this.menuItem1 = new System.Windows.Forms.MenuItem();
		this.setXScale3D = new System.Windows.Forms.MenuItem();
		this.setYScale3D = new System.Windows.Forms.MenuItem();
		this.setZScale3D = new System.Windows.Forms.MenuItem();
		this.menuItem59 = new System.Windows.Forms.MenuItem();
		this.meshBody3D = new System.Windows.Forms.MenuItem();
		this.size3D = new System.Windows.Forms.MenuItem();
		this.mesh3D = new System.Windows.Forms.MenuItem();
		this.outputMesh3D = new System.Windows.Forms.MenuItem();
		this.outputNodes3D = new System.Windows.Forms.MenuItem();
		this.outputElements3D = new System.Windows.Forms.MenuItem();
		this.menuItem58 = new System.Windows.Forms.MenuItem();
		this.outputSurface3D = new System.Windows.Forms.MenuItem();
		this.menuItem4 = new System.Windows.Forms.MenuItem();
		this.viewMesh3D = new System.Windows.Forms.MenuItem();
		this.summary3D = new System.Windows.Forms.MenuItem();
		this.menuItem6 = new System.Windows.Forms.MenuItem();
		this.mammography3D = new System.Windows.Forms.MenuItem();
		this.xProjection3D = new System.Windows.Forms.MenuItem();
		this.yProjection3D = new System.Windows.Forms.MenuItem();
		this.zProjection3D = new System.Windows.Forms.MenuItem();
		this.helpItem = new System.Windows.Forms.MenuItem();
		this.aboutHelp = new System.Windows.Forms.MenuItem();
		this.statusBar = new System.Windows.Forms.StatusBar();
		this.toolBar = new System.Windows.Forms.ToolBar();
		this.pictureBox = new System.Windows.Forms.PictureBox();
		this.sliceNoBar = new System.Windows.Forms.TrackBar();
		this.sliceNoBox = new System.Windows.Forms.TextBox();
		this.threeDTimer = new System.Windows.Forms.Timer(this.components);
		this.checkFile = new System.Windows.Forms.MenuItem();
		((System.ComponentModel.ISupportInitialize)(this.sliceNoBar)).BeginInit();
		this.SuspendLayout();
		// 
		// mainMenu1
		// 
		this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.fileItem,
            this.editItem,
            this.viewItem,
            this.pointItem,
            this.lineItem,
            this.xyFigureItem,
            this.twoDFieldItem,
            this.threeDBodyItem,
            this.helpItem});
		this.mainMenu1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mainMenu1.RightToLeft")));
		// 
		// fileItem
		// 
		this.fileItem.Enabled = ((bool)(resources.GetObject("fileItem.Enabled")));
		this.fileItem.Index = 0;
		this.fileItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.newFile,
            this.openFile,
            this.loadFile,
            this.menuItem52,
            this.checkFile,
            this.writeFile,
            this.printFile,
            this.menuItem53,
            this.exitFile});
		this.fileItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("fileItem.Shortcut")));
		this.fileItem.ShowShortcut = ((bool)(resources.GetObject("fileItem.ShowShortcut")));
		this.fileItem.Text = resources.GetString("fileItem.Text");
		this.fileItem.Visible = ((bool)(resources.GetObject("fileItem.Visible")));
		// 
		// newFile
		// 
		this.newFile.Enabled = ((bool)(resources.GetObject("newFile.Enabled")));
		this.newFile.Index = 0;
		this.newFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("newFile.Shortcut")));
		this.newFile.ShowShortcut = ((bool)(resources.GetObject("newFile.ShowShortcut")));
		this.newFile.Text = resources.GetString("newFile.Text");
		this.newFile.Visible = ((bool)(resources.GetObject("newFile.Visible")));
		// 
		// openFile
		// 
		this.openFile.Enabled = ((bool)(resources.GetObject("openFile.Enabled")));
		this.openFile.Index = 1;
		this.openFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.openXYFile,
            this.open2DFile,
            this.open3DFile});
		this.openFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("openFile.Shortcut")));
		this.openFile.ShowShortcut = ((bool)(resources.GetObject("openFile.ShowShortcut")));
		this.openFile.Text = resources.GetString("openFile.Text");
		this.openFile.Visible = ((bool)(resources.GetObject("openFile.Visible")));
		// 
		// openXYFile
		// 
		this.openXYFile.Enabled = ((bool)(resources.GetObject("openXYFile.Enabled")));
		this.openXYFile.Index = 0;
		this.openXYFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("openXYFile.Shortcut")));
		this.openXYFile.ShowShortcut = ((bool)(resources.GetObject("openXYFile.ShowShortcut")));
		this.openXYFile.Text = resources.GetString("openXYFile.Text");
		this.openXYFile.Visible = ((bool)(resources.GetObject("openXYFile.Visible")));
		this.openXYFile.Click += new System.EventHandler(this.openXYFile_Click);
		// 
		// open2DFile
		// 
		this.open2DFile.Enabled = ((bool)(resources.GetObject("open2DFile.Enabled")));
		this.open2DFile.Index = 1;
		this.open2DFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("open2DFile.Shortcut")));
		this.open2DFile.ShowShortcut = ((bool)(resources.GetObject("open2DFile.ShowShortcut")));
		this.open2DFile.Text = resources.GetString("open2DFile.Text");
		this.open2DFile.Visible = ((bool)(resources.GetObject("open2DFile.Visible")));
		this.open2DFile.Click += new System.EventHandler(this.open2DFile_Click);
		// 
		// open3DFile
		// 
		this.open3DFile.Enabled = ((bool)(resources.GetObject("open3DFile.Enabled")));
		this.open3DFile.Index = 2;
		this.open3DFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("open3DFile.Shortcut")));
		this.open3DFile.ShowShortcut = ((bool)(resources.GetObject("open3DFile.ShowShortcut")));
		this.open3DFile.Text = resources.GetString("open3DFile.Text");
		this.open3DFile.Visible = ((bool)(resources.GetObject("open3DFile.Visible")));
		this.open3DFile.Click += new System.EventHandler(this.open3DFile_Click);
		// 
		// loadFile
		// 
		this.loadFile.Enabled = ((bool)(resources.GetObject("loadFile.Enabled")));
		this.loadFile.Index = 2;
		this.loadFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.nodeFile,
            this.elementFile,
            this.displacementFile});
		this.loadFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("loadFile.Shortcut")));
		this.loadFile.ShowShortcut = ((bool)(resources.GetObject("loadFile.ShowShortcut")));
		this.loadFile.Text = resources.GetString("loadFile.Text");
		this.loadFile.Visible = ((bool)(resources.GetObject("loadFile.Visible")));
		// 
		// nodeFile
		// 
		this.nodeFile.Enabled = ((bool)(resources.GetObject("nodeFile.Enabled")));
		this.nodeFile.Index = 0;
		this.nodeFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("nodeFile.Shortcut")));
		this.nodeFile.ShowShortcut = ((bool)(resources.GetObject("nodeFile.ShowShortcut")));
		this.nodeFile.Text = resources.GetString("nodeFile.Text");
		this.nodeFile.Visible = ((bool)(resources.GetObject("nodeFile.Visible")));
		this.nodeFile.Click += new System.EventHandler(this.nodeFile_Click);
		// 
		// elementFile
		// 
		this.elementFile.Enabled = ((bool)(resources.GetObject("elementFile.Enabled")));
		this.elementFile.Index = 1;
		this.elementFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("elementFile.Shortcut")));
		this.elementFile.ShowShortcut = ((bool)(resources.GetObject("elementFile.ShowShortcut")));
		this.elementFile.Text = resources.GetString("elementFile.Text");
		this.elementFile.Visible = ((bool)(resources.GetObject("elementFile.Visible")));
		this.elementFile.Click += new System.EventHandler(this.elementFile_Click);
		// 
		// displacementFile
		// 
		this.displacementFile.Enabled = ((bool)(resources.GetObject("displacementFile.Enabled")));
		this.displacementFile.Index = 2;
		this.displacementFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("displacementFile.Shortcut")));
		this.displacementFile.ShowShortcut = ((bool)(resources.GetObject("displacementFile.ShowShortcut")));
		this.displacementFile.Text = resources.GetString("displacementFile.Text");
		this.displacementFile.Visible = ((bool)(resources.GetObject("displacementFile.Visible")));
		this.displacementFile.Click += new System.EventHandler(this.displacementFile_Click);
		// 
		// menuItem52
		// 
		this.menuItem52.Enabled = ((bool)(resources.GetObject("menuItem52.Enabled")));
		this.menuItem52.Index = 3;
		this.menuItem52.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem52.Shortcut")));
		this.menuItem52.ShowShortcut = ((bool)(resources.GetObject("menuItem52.ShowShortcut")));
		this.menuItem52.Text = resources.GetString("menuItem52.Text");
		this.menuItem52.Visible = ((bool)(resources.GetObject("menuItem52.Visible")));
		// 
		// writeFile
		// 
		this.writeFile.Enabled = ((bool)(resources.GetObject("writeFile.Enabled")));
		this.writeFile.Index = 5;
		this.writeFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.writeNodesFile,
            this.writeElementsFile});
		this.writeFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("writeFile.Shortcut")));
		this.writeFile.ShowShortcut = ((bool)(resources.GetObject("writeFile.ShowShortcut")));
		this.writeFile.Text = resources.GetString("writeFile.Text");
		this.writeFile.Visible = ((bool)(resources.GetObject("writeFile.Visible")));
		// 
		// writeNodesFile
		// 
		this.writeNodesFile.Enabled = ((bool)(resources.GetObject("writeNodesFile.Enabled")));
		this.writeNodesFile.Index = 0;
		this.writeNodesFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("writeNodesFile.Shortcut")));
		this.writeNodesFile.ShowShortcut = ((bool)(resources.GetObject("writeNodesFile.ShowShortcut")));
		this.writeNodesFile.Text = resources.GetString("writeNodesFile.Text");
		this.writeNodesFile.Visible = ((bool)(resources.GetObject("writeNodesFile.Visible")));
		this.writeNodesFile.Click += new System.EventHandler(this.writeNodesFile_Click);
		// 
		// writeElementsFile
		// 
		this.writeElementsFile.Enabled = ((bool)(resources.GetObject("writeElementsFile.Enabled")));
		this.writeElementsFile.Index = 1;
		this.writeElementsFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("writeElementsFile.Shortcut")));
		this.writeElementsFile.ShowShortcut = ((bool)(resources.GetObject("writeElementsFile.ShowShortcut")));
		this.writeElementsFile.Text = resources.GetString("writeElementsFile.Text");
		this.writeElementsFile.Visible = ((bool)(resources.GetObject("writeElementsFile.Visible")));
		// 
		// printFile
		// 
		this.printFile.Enabled = ((bool)(resources.GetObject("printFile.Enabled")));
		this.printFile.Index = 6;
		this.printFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("printFile.Shortcut")));
		this.printFile.ShowShortcut = ((bool)(resources.GetObject("printFile.ShowShortcut")));
		this.printFile.Text = resources.GetString("printFile.Text");
		this.printFile.Visible = ((bool)(resources.GetObject("printFile.Visible")));
		// 
		// menuItem53
		// 
		this.menuItem53.Enabled = ((bool)(resources.GetObject("menuItem53.Enabled")));
		this.menuItem53.Index = 7;
		this.menuItem53.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem53.Shortcut")));
		this.menuItem53.ShowShortcut = ((bool)(resources.GetObject("menuItem53.ShowShortcut")));
		this.menuItem53.Text = resources.GetString("menuItem53.Text");
		this.menuItem53.Visible = ((bool)(resources.GetObject("menuItem53.Visible")));
		// 
		// exitFile
		// 
		this.exitFile.Enabled = ((bool)(resources.GetObject("exitFile.Enabled")));
		this.exitFile.Index = 8;
		this.exitFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("exitFile.Shortcut")));
		this.exitFile.ShowShortcut = ((bool)(resources.GetObject("exitFile.ShowShortcut")));
		this.exitFile.Text = resources.GetString("exitFile.Text");
		this.exitFile.Visible = ((bool)(resources.GetObject("exitFile.Visible")));
		this.exitFile.Click += new System.EventHandler(this.exitFileClick);
		// 
		// editItem
		// 
		this.editItem.Enabled = ((bool)(resources.GetObject("editItem.Enabled")));
		this.editItem.Index = 1;
		this.editItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cutEdit,
            this.pasteEdit,
            this.replaceEdit,
            this.invertEdit});
		this.editItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("editItem.Shortcut")));
		this.editItem.ShowShortcut = ((bool)(resources.GetObject("editItem.ShowShortcut")));
		this.editItem.Text = resources.GetString("editItem.Text");
		this.editItem.Visible = ((bool)(resources.GetObject("editItem.Visible")));
		// 
		// cutEdit
		// 
		this.cutEdit.Enabled = ((bool)(resources.GetObject("cutEdit.Enabled")));
		this.cutEdit.Index = 0;
		this.cutEdit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("cutEdit.Shortcut")));
		this.cutEdit.ShowShortcut = ((bool)(resources.GetObject("cutEdit.ShowShortcut")));
		this.cutEdit.Text = resources.GetString("cutEdit.Text");
		this.cutEdit.Visible = ((bool)(resources.GetObject("cutEdit.Visible")));
		this.cutEdit.Click += new System.EventHandler(this.cutEdit_Click);
		// 
		// pasteEdit
		// 
		this.pasteEdit.Enabled = ((bool)(resources.GetObject("pasteEdit.Enabled")));
		this.pasteEdit.Index = 1;
		this.pasteEdit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("pasteEdit.Shortcut")));
		this.pasteEdit.ShowShortcut = ((bool)(resources.GetObject("pasteEdit.ShowShortcut")));
		this.pasteEdit.Text = resources.GetString("pasteEdit.Text");
		this.pasteEdit.Visible = ((bool)(resources.GetObject("pasteEdit.Visible")));
		// 
		// replaceEdit
		// 
		this.replaceEdit.Enabled = ((bool)(resources.GetObject("replaceEdit.Enabled")));
		this.replaceEdit.Index = 2;
		this.replaceEdit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("replaceEdit.Shortcut")));
		this.replaceEdit.ShowShortcut = ((bool)(resources.GetObject("replaceEdit.ShowShortcut")));
		this.replaceEdit.Text = resources.GetString("replaceEdit.Text");
		this.replaceEdit.Visible = ((bool)(resources.GetObject("replaceEdit.Visible")));
		// 
		// invertEdit
		// 
		this.invertEdit.Enabled = ((bool)(resources.GetObject("invertEdit.Enabled")));
		this.invertEdit.Index = 3;
		this.invertEdit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("invertEdit.Shortcut")));
		this.invertEdit.ShowShortcut = ((bool)(resources.GetObject("invertEdit.ShowShortcut")));
		this.invertEdit.Text = resources.GetString("invertEdit.Text");
		this.invertEdit.Visible = ((bool)(resources.GetObject("invertEdit.Visible")));
		// 
		// viewItem
		// 
		this.viewItem.Enabled = ((bool)(resources.GetObject("viewItem.Enabled")));
		this.viewItem.Index = 2;
		this.viewItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.roiView,
            this.zoomInView,
            this.zoomOutView,
            this.ascDataView,
            this.rotationView,
            this.refreshView});
		this.viewItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("viewItem.Shortcut")));
		this.viewItem.ShowShortcut = ((bool)(resources.GetObject("viewItem.ShowShortcut")));
		this.viewItem.Text = resources.GetString("viewItem.Text");
		this.viewItem.Visible = ((bool)(resources.GetObject("viewItem.Visible")));
		// 
		// roiView
		// 
		this.roiView.Enabled = ((bool)(resources.GetObject("roiView.Enabled")));
		this.roiView.Index = 0;
		this.roiView.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("roiView.Shortcut")));
		this.roiView.ShowShortcut = ((bool)(resources.GetObject("roiView.ShowShortcut")));
		this.roiView.Text = resources.GetString("roiView.Text");
		this.roiView.Visible = ((bool)(resources.GetObject("roiView.Visible")));
		this.roiView.Click += new System.EventHandler(this.roiViewClick);
		// 
		// zoomInView
		// 
		this.zoomInView.Enabled = ((bool)(resources.GetObject("zoomInView.Enabled")));
		this.zoomInView.Index = 1;
		this.zoomInView.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("zoomInView.Shortcut")));
		this.zoomInView.ShowShortcut = ((bool)(resources.GetObject("zoomInView.ShowShortcut")));
		this.zoomInView.Text = resources.GetString("zoomInView.Text");
		this.zoomInView.Visible = ((bool)(resources.GetObject("zoomInView.Visible")));
		// 
		// zoomOutView
		// 
		this.zoomOutView.Enabled = ((bool)(resources.GetObject("zoomOutView.Enabled")));
		this.zoomOutView.Index = 2;
		this.zoomOutView.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("zoomOutView.Shortcut")));
		this.zoomOutView.ShowShortcut = ((bool)(resources.GetObject("zoomOutView.ShowShortcut")));
		this.zoomOutView.Text = resources.GetString("zoomOutView.Text");
		this.zoomOutView.Visible = ((bool)(resources.GetObject("zoomOutView.Visible")));
		// 
		// ascDataView
		// 
		this.ascDataView.Enabled = ((bool)(resources.GetObject("ascDataView.Enabled")));
		this.ascDataView.Index = 3;
		this.ascDataView.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ascDataView.Shortcut")));
		this.ascDataView.ShowShortcut = ((bool)(resources.GetObject("ascDataView.ShowShortcut")));
		this.ascDataView.Text = resources.GetString("ascDataView.Text");
		this.ascDataView.Visible = ((bool)(resources.GetObject("ascDataView.Visible")));
		// 
		// rotationView
		// 
		this.rotationView.Enabled = ((bool)(resources.GetObject("rotationView.Enabled")));
		this.rotationView.Index = 4;
		this.rotationView.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("rotationView.Shortcut")));
		this.rotationView.ShowShortcut = ((bool)(resources.GetObject("rotationView.ShowShortcut")));
		this.rotationView.Text = resources.GetString("rotationView.Text");
		this.rotationView.Visible = ((bool)(resources.GetObject("rotationView.Visible")));
		// 
		// refreshView
		// 
		this.refreshView.Enabled = ((bool)(resources.GetObject("refreshView.Enabled")));
		this.refreshView.Index = 5;
		this.refreshView.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("refreshView.Shortcut")));
		this.refreshView.ShowShortcut = ((bool)(resources.GetObject("refreshView.ShowShortcut")));
		this.refreshView.Text = resources.GetString("refreshView.Text");
		this.refreshView.Visible = ((bool)(resources.GetObject("refreshView.Visible")));
		this.refreshView.Click += new System.EventHandler(this.refreshView_Click);
		// 
		// pointItem
		// 
		this.pointItem.Enabled = ((bool)(resources.GetObject("pointItem.Enabled")));
		this.pointItem.Index = 3;
		this.pointItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.selectPoint,
            this.menuItem5,
            this.viewPoint});
		this.pointItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("pointItem.Shortcut")));
		this.pointItem.ShowShortcut = ((bool)(resources.GetObject("pointItem.ShowShortcut")));
		this.pointItem.Text = resources.GetString("pointItem.Text");
		this.pointItem.Visible = ((bool)(resources.GetObject("pointItem.Visible")));
		// 
		// selectPoint
		// 
		this.selectPoint.Enabled = ((bool)(resources.GetObject("selectPoint.Enabled")));
		this.selectPoint.Index = 0;
		this.selectPoint.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("selectPoint.Shortcut")));
		this.selectPoint.ShowShortcut = ((bool)(resources.GetObject("selectPoint.ShowShortcut")));
		this.selectPoint.Text = resources.GetString("selectPoint.Text");
		this.selectPoint.Visible = ((bool)(resources.GetObject("selectPoint.Visible")));
		this.selectPoint.Click += new System.EventHandler(this.selectPoint_Click);
		// 
		// menuItem5
		// 
		this.menuItem5.Enabled = ((bool)(resources.GetObject("menuItem5.Enabled")));
		this.menuItem5.Index = 1;
		this.menuItem5.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem5.Shortcut")));
		this.menuItem5.ShowShortcut = ((bool)(resources.GetObject("menuItem5.ShowShortcut")));
		this.menuItem5.Text = resources.GetString("menuItem5.Text");
		this.menuItem5.Visible = ((bool)(resources.GetObject("menuItem5.Visible")));
		// 
		// viewPoint
		// 
		this.viewPoint.Enabled = ((bool)(resources.GetObject("viewPoint.Enabled")));
		this.viewPoint.Index = 2;
		this.viewPoint.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("viewPoint.Shortcut")));
		this.viewPoint.ShowShortcut = ((bool)(resources.GetObject("viewPoint.ShowShortcut")));
		this.viewPoint.Text = resources.GetString("viewPoint.Text");
		this.viewPoint.Visible = ((bool)(resources.GetObject("viewPoint.Visible")));
		this.viewPoint.Click += new System.EventHandler(this.viewPoint_Click);
		// 
		// lineItem
		// 
		this.lineItem.Enabled = ((bool)(resources.GetObject("lineItem.Enabled")));
		this.lineItem.Index = 4;
		this.lineItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.selectOutline,
            this.smoothLine,
            this.menuItem55,
            this.viewLine});
		this.lineItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("lineItem.Shortcut")));
		this.lineItem.ShowShortcut = ((bool)(resources.GetObject("lineItem.ShowShortcut")));
		this.lineItem.Text = resources.GetString("lineItem.Text");
		this.lineItem.Visible = ((bool)(resources.GetObject("lineItem.Visible")));
		// 
		// selectOutline
		// 
		this.selectOutline.Enabled = ((bool)(resources.GetObject("selectOutline.Enabled")));
		this.selectOutline.Index = 0;
		this.selectOutline.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("selectOutline.Shortcut")));
		this.selectOutline.ShowShortcut = ((bool)(resources.GetObject("selectOutline.ShowShortcut")));
		this.selectOutline.Text = resources.GetString("selectOutline.Text");
		this.selectOutline.Visible = ((bool)(resources.GetObject("selectOutline.Visible")));
		this.selectOutline.Click += new System.EventHandler(this.selectOutline_Click);
		// 
		// smoothLine
		// 
		this.smoothLine.Enabled = ((bool)(resources.GetObject("smoothLine.Enabled")));
		this.smoothLine.Index = 1;
		this.smoothLine.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("smoothLine.Shortcut")));
		this.smoothLine.ShowShortcut = ((bool)(resources.GetObject("smoothLine.ShowShortcut")));
		this.smoothLine.Text = resources.GetString("smoothLine.Text");
		this.smoothLine.Visible = ((bool)(resources.GetObject("smoothLine.Visible")));
		this.smoothLine.Click += new System.EventHandler(this.smoothLine_Click);
		// 
		// menuItem55
		// 
		this.menuItem55.Enabled = ((bool)(resources.GetObject("menuItem55.Enabled")));
		this.menuItem55.Index = 2;
		this.menuItem55.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem55.Shortcut")));
		this.menuItem55.ShowShortcut = ((bool)(resources.GetObject("menuItem55.ShowShortcut")));
		this.menuItem55.Text = resources.GetString("menuItem55.Text");
		this.menuItem55.Visible = ((bool)(resources.GetObject("menuItem55.Visible")));
		// 
		// viewLine
		// 
		this.viewLine.Enabled = ((bool)(resources.GetObject("viewLine.Enabled")));
		this.viewLine.Index = 3;
		this.viewLine.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("viewLine.Shortcut")));
		this.viewLine.ShowShortcut = ((bool)(resources.GetObject("viewLine.ShowShortcut")));
		this.viewLine.Text = resources.GetString("viewLine.Text");
		this.viewLine.Visible = ((bool)(resources.GetObject("viewLine.Visible")));
		this.viewLine.Click += new System.EventHandler(this.viewPoint_Click);
		// 
		// xyFigureItem
		// 
		this.xyFigureItem.Enabled = ((bool)(resources.GetObject("xyFigureItem.Enabled")));
		this.xyFigureItem.Index = 5;
		this.xyFigureItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.setOriginXY,
            this.setXCoordXY,
            this.setYCoordXY});
		this.xyFigureItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("xyFigureItem.Shortcut")));
		this.xyFigureItem.ShowShortcut = ((bool)(resources.GetObject("xyFigureItem.ShowShortcut")));
		this.xyFigureItem.Text = resources.GetString("xyFigureItem.Text");
		this.xyFigureItem.Visible = ((bool)(resources.GetObject("xyFigureItem.Visible")));
		// 
		// setOriginXY
		// 
		this.setOriginXY.Enabled = ((bool)(resources.GetObject("setOriginXY.Enabled")));
		this.setOriginXY.Index = 0;
		this.setOriginXY.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("setOriginXY.Shortcut")));
		this.setOriginXY.ShowShortcut = ((bool)(resources.GetObject("setOriginXY.ShowShortcut")));
		this.setOriginXY.Text = resources.GetString("setOriginXY.Text");
		this.setOriginXY.Visible = ((bool)(resources.GetObject("setOriginXY.Visible")));
		this.setOriginXY.Click += new System.EventHandler(this.setOriginXY_Click);
		// 
		// setXCoordXY
		// 
		this.setXCoordXY.Enabled = ((bool)(resources.GetObject("setXCoordXY.Enabled")));
		this.setXCoordXY.Index = 1;
		this.setXCoordXY.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("setXCoordXY.Shortcut")));
		this.setXCoordXY.ShowShortcut = ((bool)(resources.GetObject("setXCoordXY.ShowShortcut")));
		this.setXCoordXY.Text = resources.GetString("setXCoordXY.Text");
		this.setXCoordXY.Visible = ((bool)(resources.GetObject("setXCoordXY.Visible")));
		this.setXCoordXY.Click += new System.EventHandler(this.setXCoordXY_Click);
		// 
		// setYCoordXY
		// 
		this.setYCoordXY.Enabled = ((bool)(resources.GetObject("setYCoordXY.Enabled")));
		this.setYCoordXY.Index = 2;
		this.setYCoordXY.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("setYCoordXY.Shortcut")));
		this.setYCoordXY.ShowShortcut = ((bool)(resources.GetObject("setYCoordXY.ShowShortcut")));
		this.setYCoordXY.Text = resources.GetString("setYCoordXY.Text");
		this.setYCoordXY.Visible = ((bool)(resources.GetObject("setYCoordXY.Visible")));
		this.setYCoordXY.Click += new System.EventHandler(this.setYCoordXY_Click);
		// 
		// twoDFieldItem
		// 
		this.twoDFieldItem.Enabled = ((bool)(resources.GetObject("twoDFieldItem.Enabled")));
		this.twoDFieldItem.Index = 6;
		this.twoDFieldItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.setXScale2D,
            this.setYScale2D,
            this.menuItem56,
            this.pixelStat2D,
            this.defineZone2D,
            this.menuItem2,
            this.outputOutline2D,
            this.menuItem57,
            this.meshField2D,
            this.outputMesh2D,
            this.menuItem3,
            this.viewMesh2D,
            this.summary2D});
		this.twoDFieldItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("twoDFieldItem.Shortcut")));
		this.twoDFieldItem.ShowShortcut = ((bool)(resources.GetObject("twoDFieldItem.ShowShortcut")));
		this.twoDFieldItem.Text = resources.GetString("twoDFieldItem.Text");
		this.twoDFieldItem.Visible = ((bool)(resources.GetObject("twoDFieldItem.Visible")));
		// 
		// setXScale2D
		// 
		this.setXScale2D.Enabled = ((bool)(resources.GetObject("setXScale2D.Enabled")));
		this.setXScale2D.Index = 0;
		this.setXScale2D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("setXScale2D.Shortcut")));
		this.setXScale2D.ShowShortcut = ((bool)(resources.GetObject("setXScale2D.ShowShortcut")));
		this.setXScale2D.Text = resources.GetString("setXScale2D.Text");
		this.setXScale2D.Visible = ((bool)(resources.GetObject("setXScale2D.Visible")));
		this.setXScale2D.Click += new System.EventHandler(this.setXScale2D_Click);
		// 
		// setYScale2D
		// 
		this.setYScale2D.Enabled = ((bool)(resources.GetObject("setYScale2D.Enabled")));
		this.setYScale2D.Index = 1;
		this.setYScale2D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("setYScale2D.Shortcut")));
		this.setYScale2D.ShowShortcut = ((bool)(resources.GetObject("setYScale2D.ShowShortcut")));
		this.setYScale2D.Text = resources.GetString("setYScale2D.Text");
		this.setYScale2D.Visible = ((bool)(resources.GetObject("setYScale2D.Visible")));
		this.setYScale2D.Click += new System.EventHandler(this.setYScale2D_Click);
		// 
		// menuItem56
		// 
		this.menuItem56.Enabled = ((bool)(resources.GetObject("menuItem56.Enabled")));
		this.menuItem56.Index = 2;
		this.menuItem56.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem56.Shortcut")));
		this.menuItem56.ShowShortcut = ((bool)(resources.GetObject("menuItem56.ShowShortcut")));
		this.menuItem56.Text = resources.GetString("menuItem56.Text");
		this.menuItem56.Visible = ((bool)(resources.GetObject("menuItem56.Visible")));
        // 
        // pixelStat2D
        // 
        this.pixelStat2D.Enabled = ((bool)(resources.GetObject("pixelStat2D.Enabled")));
		this.pixelStat2D.Index = 3;
		this.pixelStat2D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("pixelStat2D.Shortcut")));
		this.pixelStat2D.ShowShortcut = ((bool)(resources.GetObject("pixelStat2D.ShowShortcut")));
		this.pixelStat2D.Text = resources.GetString("pixelStat2D.Text");
		this.pixelStat2D.Visible = ((bool)(resources.GetObject("pixelStat2D.Visible")));
		this.pixelStat2D.Click += new System.EventHandler(this.pixelStat2DClick);
		// 
		// defineZone2D
		// 
		this.defineZone2D.Enabled = ((bool)(resources.GetObject("defineZone2D.Enabled")));
		this.defineZone2D.Index = 4;
		this.defineZone2D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("defineZone2D.Shortcut")));
		this.defineZone2D.ShowShortcut = ((bool)(resources.GetObject("defineZone2D.ShowShortcut")));
		this.defineZone2D.Text = resources.GetString("defineZone2D.Text");
		this.defineZone2D.Visible = ((bool)(resources.GetObject("defineZone2D.Visible")));
		this.defineZone2D.Click += new System.EventHandler(this.defineZone2D_Click);
		// 
		// menuItem2
		// 
		this.menuItem2.Enabled = ((bool)(resources.GetObject("menuItem2.Enabled")));
		this.menuItem2.Index = 5;
		this.menuItem2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem2.Shortcut")));
		this.menuItem2.ShowShortcut = ((bool)(resources.GetObject("menuItem2.ShowShortcut")));
		this.menuItem2.Text = resources.GetString("menuItem2.Text");
		this.menuItem2.Visible = ((bool)(resources.GetObject("menuItem2.Visible")));
		// 
		// outputOutline2D
		// 
		this.outputOutline2D.Enabled = ((bool)(resources.GetObject("outputOutline2D.Enabled")));
		this.outputOutline2D.Index = 6;
		this.outputOutline2D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("outputOutline2D.Shortcut")));
		this.outputOutline2D.ShowShortcut = ((bool)(resources.GetObject("outputOutline2D.ShowShortcut")));
		this.outputOutline2D.Text = resources.GetString("outputOutline2D.Text");
		this.outputOutline2D.Visible = ((bool)(resources.GetObject("outputOutline2D.Visible")));
		this.outputOutline2D.Click += new System.EventHandler(this.outputOutline2D_Click);
		// 
		// menuItem57
		// 
		this.menuItem57.Enabled = ((bool)(resources.GetObject("menuItem57.Enabled")));
		this.menuItem57.Index = 7;
		this.menuItem57.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem57.Shortcut")));
		this.menuItem57.ShowShortcut = ((bool)(resources.GetObject("menuItem57.ShowShortcut")));
		this.menuItem57.Text = resources.GetString("menuItem57.Text");
		this.menuItem57.Visible = ((bool)(resources.GetObject("menuItem57.Visible")));
		// 
		// meshField2D
		// 
		this.meshField2D.Enabled = ((bool)(resources.GetObject("meshField2D.Enabled")));
		this.meshField2D.Index = 8;
		this.meshField2D.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.size2D,
            this.mesh2D});
		this.meshField2D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("meshField2D.Shortcut")));
		this.meshField2D.ShowShortcut = ((bool)(resources.GetObject("meshField2D.ShowShortcut")));
		this.meshField2D.Text = resources.GetString("meshField2D.Text");
		this.meshField2D.Visible = ((bool)(resources.GetObject("meshField2D.Visible")));
		// 
		// size2D
		// 
		this.size2D.Enabled = ((bool)(resources.GetObject("size2D.Enabled")));
		this.size2D.Index = 0;
		this.size2D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("size2D.Shortcut")));
		this.size2D.ShowShortcut = ((bool)(resources.GetObject("size2D.ShowShortcut")));
		this.size2D.Text = resources.GetString("size2D.Text");
		this.size2D.Visible = ((bool)(resources.GetObject("size2D.Visible")));
		this.size2D.Click += new System.EventHandler(this.size2D_Click);
		// 
		// mesh2D
		// 
		this.mesh2D.Enabled = ((bool)(resources.GetObject("mesh2D.Enabled")));
		this.mesh2D.Index = 1;
		this.mesh2D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mesh2D.Shortcut")));
		this.mesh2D.ShowShortcut = ((bool)(resources.GetObject("mesh2D.ShowShortcut")));
		this.mesh2D.Text = resources.GetString("mesh2D.Text");
		this.mesh2D.Visible = ((bool)(resources.GetObject("mesh2D.Visible")));
		this.mesh2D.Click += new System.EventHandler(this.mesh2D_Click);
		// 
		// outputMesh2D
		// 
		this.outputMesh2D.Enabled = ((bool)(resources.GetObject("outputMesh2D.Enabled")));
		this.outputMesh2D.Index = 9;
		this.outputMesh2D.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.outputNodes2D,
            this.outputElements2D});
		this.outputMesh2D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("outputMesh2D.Shortcut")));
		this.outputMesh2D.ShowShortcut = ((bool)(resources.GetObject("outputMesh2D.ShowShortcut")));
		this.outputMesh2D.Text = resources.GetString("outputMesh2D.Text");
		this.outputMesh2D.Visible = ((bool)(resources.GetObject("outputMesh2D.Visible")));
		// 
		// outputNodes2D
		// 
		this.outputNodes2D.Enabled = ((bool)(resources.GetObject("outputNodes2D.Enabled")));
		this.outputNodes2D.Index = 0;
		this.outputNodes2D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("outputNodes2D.Shortcut")));
		this.outputNodes2D.ShowShortcut = ((bool)(resources.GetObject("outputNodes2D.ShowShortcut")));
		this.outputNodes2D.Text = resources.GetString("outputNodes2D.Text");
		this.outputNodes2D.Visible = ((bool)(resources.GetObject("outputNodes2D.Visible")));
		this.outputNodes2D.Click += new System.EventHandler(this.outputNodes2D_Click);
		// 
		// outputElements2D
		// 
		this.outputElements2D.Enabled = ((bool)(resources.GetObject("outputElements2D.Enabled")));
		this.outputElements2D.Index = 1;
		this.outputElements2D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("outputElements2D.Shortcut")));
		this.outputElements2D.ShowShortcut = ((bool)(resources.GetObject("outputElements2D.ShowShortcut")));
		this.outputElements2D.Text = resources.GetString("outputElements2D.Text");
		this.outputElements2D.Visible = ((bool)(resources.GetObject("outputElements2D.Visible")));
		this.outputElements2D.Click += new System.EventHandler(this.outputElements2D_Click);
		// 
		// menuItem3
		// 
		this.menuItem3.Enabled = ((bool)(resources.GetObject("menuItem3.Enabled")));
		this.menuItem3.Index = 10;
		this.menuItem3.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem3.Shortcut")));
		this.menuItem3.ShowShortcut = ((bool)(resources.GetObject("menuItem3.ShowShortcut")));
		this.menuItem3.Text = resources.GetString("menuItem3.Text");
		this.menuItem3.Visible = ((bool)(resources.GetObject("menuItem3.Visible")));
		// 
		// viewMesh2D
		// 
		this.viewMesh2D.Enabled = ((bool)(resources.GetObject("viewMesh2D.Enabled")));
		this.viewMesh2D.Index = 11;
		this.viewMesh2D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("viewMesh2D.Shortcut")));
		this.viewMesh2D.ShowShortcut = ((bool)(resources.GetObject("viewMesh2D.ShowShortcut")));
		this.viewMesh2D.Text = resources.GetString("viewMesh2D.Text");
		this.viewMesh2D.Visible = ((bool)(resources.GetObject("viewMesh2D.Visible")));
		this.viewMesh2D.Click += new System.EventHandler(this.viewMesh2D_Click);
		// 
		// summary2D
		// 
		this.summary2D.Enabled = ((bool)(resources.GetObject("summary2D.Enabled")));
		this.summary2D.Index = 12;
		this.summary2D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("summary2D.Shortcut")));
		this.summary2D.ShowShortcut = ((bool)(resources.GetObject("summary2D.ShowShortcut")));
		this.summary2D.Text = resources.GetString("summary2D.Text");
		this.summary2D.Visible = ((bool)(resources.GetObject("summary2D.Visible")));
		this.summary2D.Click += new System.EventHandler(this.summary2D_Click);
		// 
		// threeDBodyItem
		// 
		this.threeDBodyItem.Enabled = ((bool)(resources.GetObject("threeDBodyItem.Enabled")));
		this.threeDBodyItem.Index = 7;
		this.threeDBodyItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.setInterval3D,
            this.menuItem1,
            this.setXScale3D,
            this.setYScale3D,
            this.setZScale3D,
            this.menuItem59,
            this.meshBody3D,
            this.outputMesh3D,
            this.menuItem58,
            this.outputSurface3D,
            this.menuItem4,
            this.viewMesh3D,
            this.summary3D,
            this.menuItem6,
            this.mammography3D});
		this.threeDBodyItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("threeDBodyItem.Shortcut")));
		this.threeDBodyItem.ShowShortcut = ((bool)(resources.GetObject("threeDBodyItem.ShowShortcut")));
		this.threeDBodyItem.Text = resources.GetString("threeDBodyItem.Text");
		this.threeDBodyItem.Visible = ((bool)(resources.GetObject("threeDBodyItem.Visible")));
		// 
		// setInterval3D
		// 
		this.setInterval3D.Enabled = ((bool)(resources.GetObject("setInterval3D.Enabled")));
		this.setInterval3D.Index = 0;
		this.setInterval3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("setInterval3D.Shortcut")));
		this.setInterval3D.ShowShortcut = ((bool)(resources.GetObject("setInterval3D.ShowShortcut")));
		this.setInterval3D.Text = resources.GetString("setInterval3D.Text");
		this.setInterval3D.Visible = ((bool)(resources.GetObject("setInterval3D.Visible")));
		this.setInterval3D.Click += new System.EventHandler(this.setInterval3D_Click);
		// 
		// menuItem1
		// 
		this.menuItem1.Enabled = ((bool)(resources.GetObject("menuItem1.Enabled")));
		this.menuItem1.Index = 1;
		this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
		this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
		this.menuItem1.Text = resources.GetString("menuItem1.Text");
		this.menuItem1.Visible = ((bool)(resources.GetObject("menuItem1.Visible")));
		// 
		// setXScale3D
		// 
		this.setXScale3D.Enabled = ((bool)(resources.GetObject("setXScale3D.Enabled")));
		this.setXScale3D.Index = 2;
		this.setXScale3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("setXScale3D.Shortcut")));
		this.setXScale3D.ShowShortcut = ((bool)(resources.GetObject("setXScale3D.ShowShortcut")));
		this.setXScale3D.Text = resources.GetString("setXScale3D.Text");
		this.setXScale3D.Visible = ((bool)(resources.GetObject("setXScale3D.Visible")));
		this.setXScale3D.Click += new System.EventHandler(this.setXScale3D_Click);
		// 
		// setYScale3D
		// 
		this.setYScale3D.Enabled = ((bool)(resources.GetObject("setYScale3D.Enabled")));
		this.setYScale3D.Index = 3;
		this.setYScale3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("setYScale3D.Shortcut")));
		this.setYScale3D.ShowShortcut = ((bool)(resources.GetObject("setYScale3D.ShowShortcut")));
		this.setYScale3D.Text = resources.GetString("setYScale3D.Text");
		this.setYScale3D.Visible = ((bool)(resources.GetObject("setYScale3D.Visible")));
		this.setYScale3D.Click += new System.EventHandler(this.setYScale3D_Click);
		// 
		// setZScale3D
		// 
		this.setZScale3D.Enabled = ((bool)(resources.GetObject("setZScale3D.Enabled")));
		this.setZScale3D.Index = 4;
		this.setZScale3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("setZScale3D.Shortcut")));
		this.setZScale3D.ShowShortcut = ((bool)(resources.GetObject("setZScale3D.ShowShortcut")));
		this.setZScale3D.Text = resources.GetString("setZScale3D.Text");
		this.setZScale3D.Visible = ((bool)(resources.GetObject("setZScale3D.Visible")));
		this.setZScale3D.Click += new System.EventHandler(this.setZScale3D_Click);
		// 
		// menuItem59
		// 
		this.menuItem59.Enabled = ((bool)(resources.GetObject("menuItem59.Enabled")));
		this.menuItem59.Index = 5;
		this.menuItem59.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem59.Shortcut")));
		this.menuItem59.ShowShortcut = ((bool)(resources.GetObject("menuItem59.ShowShortcut")));
		this.menuItem59.Text = resources.GetString("menuItem59.Text");
		this.menuItem59.Visible = ((bool)(resources.GetObject("menuItem59.Visible")));
		// 
		// meshBody3D
		// 
		this.meshBody3D.Enabled = ((bool)(resources.GetObject("meshBody3D.Enabled")));
		this.meshBody3D.Index = 6;
		this.meshBody3D.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.size3D,
            this.mesh3D});
		this.meshBody3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("meshBody3D.Shortcut")));
		this.meshBody3D.ShowShortcut = ((bool)(resources.GetObject("meshBody3D.ShowShortcut")));
		this.meshBody3D.Text = resources.GetString("meshBody3D.Text");
		this.meshBody3D.Visible = ((bool)(resources.GetObject("meshBody3D.Visible")));
		// 
		// size3D
		// 
		this.size3D.Enabled = ((bool)(resources.GetObject("size3D.Enabled")));
		this.size3D.Index = 0;
		this.size3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("size3D.Shortcut")));
		this.size3D.ShowShortcut = ((bool)(resources.GetObject("size3D.ShowShortcut")));
		this.size3D.Text = resources.GetString("size3D.Text");
		this.size3D.Visible = ((bool)(resources.GetObject("size3D.Visible")));
		this.size3D.Click += new System.EventHandler(this.size3D_Click);
		// 
		// mesh3D
		// 
		this.mesh3D.Enabled = ((bool)(resources.GetObject("mesh3D.Enabled")));
		this.mesh3D.Index = 1;
		this.mesh3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mesh3D.Shortcut")));
		this.mesh3D.ShowShortcut = ((bool)(resources.GetObject("mesh3D.ShowShortcut")));
		this.mesh3D.Text = resources.GetString("mesh3D.Text");
		this.mesh3D.Visible = ((bool)(resources.GetObject("mesh3D.Visible")));
		this.mesh3D.Click += new System.EventHandler(this.mesh3D_Click);
		// 
		// outputMesh3D
		// 
		this.outputMesh3D.Enabled = ((bool)(resources.GetObject("outputMesh3D.Enabled")));
		this.outputMesh3D.Index = 7;
		this.outputMesh3D.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.outputNodes3D,
            this.outputElements3D});
		this.outputMesh3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("outputMesh3D.Shortcut")));
		this.outputMesh3D.ShowShortcut = ((bool)(resources.GetObject("outputMesh3D.ShowShortcut")));
		this.outputMesh3D.Text = resources.GetString("outputMesh3D.Text");
		this.outputMesh3D.Visible = ((bool)(resources.GetObject("outputMesh3D.Visible")));
		// 
		// outputNodes3D
		// 
		this.outputNodes3D.Enabled = ((bool)(resources.GetObject("outputNodes3D.Enabled")));
		this.outputNodes3D.Index = 0;
		this.outputNodes3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("outputNodes3D.Shortcut")));
		this.outputNodes3D.ShowShortcut = ((bool)(resources.GetObject("outputNodes3D.ShowShortcut")));
		this.outputNodes3D.Text = resources.GetString("outputNodes3D.Text");
		this.outputNodes3D.Visible = ((bool)(resources.GetObject("outputNodes3D.Visible")));
		this.outputNodes3D.Click += new System.EventHandler(this.outputNodes3D_Click);
		// 
		// outputElements3D
		// 
		this.outputElements3D.Enabled = ((bool)(resources.GetObject("outputElements3D.Enabled")));
		this.outputElements3D.Index = 1;
		this.outputElements3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("outputElements3D.Shortcut")));
		this.outputElements3D.ShowShortcut = ((bool)(resources.GetObject("outputElements3D.ShowShortcut")));
		this.outputElements3D.Text = resources.GetString("outputElements3D.Text");
		this.outputElements3D.Visible = ((bool)(resources.GetObject("outputElements3D.Visible")));
		this.outputElements3D.Click += new System.EventHandler(this.outputElements3D_Click);
		// 
		// menuItem58
		// 
		this.menuItem58.Enabled = ((bool)(resources.GetObject("menuItem58.Enabled")));
		this.menuItem58.Index = 8;
		this.menuItem58.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem58.Shortcut")));
		this.menuItem58.ShowShortcut = ((bool)(resources.GetObject("menuItem58.ShowShortcut")));
		this.menuItem58.Text = resources.GetString("menuItem58.Text");
		this.menuItem58.Visible = ((bool)(resources.GetObject("menuItem58.Visible")));
		// 
		// outputSurface3D
		// 
		this.outputSurface3D.Enabled = ((bool)(resources.GetObject("outputSurface3D.Enabled")));
		this.outputSurface3D.Index = 9;
		this.outputSurface3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("outputSurface3D.Shortcut")));
		this.outputSurface3D.ShowShortcut = ((bool)(resources.GetObject("outputSurface3D.ShowShortcut")));
		this.outputSurface3D.Text = resources.GetString("outputSurface3D.Text");
		this.outputSurface3D.Visible = ((bool)(resources.GetObject("outputSurface3D.Visible")));
		this.outputSurface3D.Click += new System.EventHandler(this.outputSurface3D_Click);
		// 
		// menuItem4
		// 
		this.menuItem4.Enabled = ((bool)(resources.GetObject("menuItem4.Enabled")));
		this.menuItem4.Index = 10;
		this.menuItem4.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem4.Shortcut")));
		this.menuItem4.ShowShortcut = ((bool)(resources.GetObject("menuItem4.ShowShortcut")));
		this.menuItem4.Text = resources.GetString("menuItem4.Text");
		this.menuItem4.Visible = ((bool)(resources.GetObject("menuItem4.Visible")));
		// 
		// viewMesh3D
		// 
		this.viewMesh3D.Enabled = ((bool)(resources.GetObject("viewMesh3D.Enabled")));
		this.viewMesh3D.Index = 11;
		this.viewMesh3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("viewMesh3D.Shortcut")));
		this.viewMesh3D.ShowShortcut = ((bool)(resources.GetObject("viewMesh3D.ShowShortcut")));
		this.viewMesh3D.Text = resources.GetString("viewMesh3D.Text");
		this.viewMesh3D.Visible = ((bool)(resources.GetObject("viewMesh3D.Visible")));
		this.viewMesh3D.Click += new System.EventHandler(this.viewMesh3D_Click);
		// 
		// summary3D
		// 
		this.summary3D.Enabled = ((bool)(resources.GetObject("summary3D.Enabled")));
		this.summary3D.Index = 12;
		this.summary3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("summary3D.Shortcut")));
		this.summary3D.ShowShortcut = ((bool)(resources.GetObject("summary3D.ShowShortcut")));
		this.summary3D.Text = resources.GetString("summary3D.Text");
		this.summary3D.Visible = ((bool)(resources.GetObject("summary3D.Visible")));
		this.summary3D.Click += new System.EventHandler(this.summary3D_Click);
		// 
		// menuItem6
		// 
		this.menuItem6.Enabled = ((bool)(resources.GetObject("menuItem6.Enabled")));
		this.menuItem6.Index = 13;
		this.menuItem6.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem6.Shortcut")));
		this.menuItem6.ShowShortcut = ((bool)(resources.GetObject("menuItem6.ShowShortcut")));
		this.menuItem6.Text = resources.GetString("menuItem6.Text");
		this.menuItem6.Visible = ((bool)(resources.GetObject("menuItem6.Visible")));
		// 
		// mammography3D
		// 
		this.mammography3D.Enabled = ((bool)(resources.GetObject("mammography3D.Enabled")));
		this.mammography3D.Index = 14;
		this.mammography3D.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.xProjection3D,
            this.yProjection3D,
            this.zProjection3D});
		this.mammography3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mammography3D.Shortcut")));
		this.mammography3D.ShowShortcut = ((bool)(resources.GetObject("mammography3D.ShowShortcut")));
		this.mammography3D.Text = resources.GetString("mammography3D.Text");
		this.mammography3D.Visible = ((bool)(resources.GetObject("mammography3D.Visible")));
		// 
		// xProjection3D
		// 
		this.xProjection3D.Enabled = ((bool)(resources.GetObject("xProjection3D.Enabled")));
		this.xProjection3D.Index = 0;
		this.xProjection3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("xProjection3D.Shortcut")));
		this.xProjection3D.ShowShortcut = ((bool)(resources.GetObject("xProjection3D.ShowShortcut")));
		this.xProjection3D.Text = resources.GetString("xProjection3D.Text");
		this.xProjection3D.Visible = ((bool)(resources.GetObject("xProjection3D.Visible")));
		this.xProjection3D.Click += new System.EventHandler(this.xProjection3D_Click);
		// 
		// yProjection3D
		// 
		this.yProjection3D.Enabled = ((bool)(resources.GetObject("yProjection3D.Enabled")));
		this.yProjection3D.Index = 1;
		this.yProjection3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("yProjection3D.Shortcut")));
		this.yProjection3D.ShowShortcut = ((bool)(resources.GetObject("yProjection3D.ShowShortcut")));
		this.yProjection3D.Text = resources.GetString("yProjection3D.Text");
		this.yProjection3D.Visible = ((bool)(resources.GetObject("yProjection3D.Visible")));
		// 
		// zProjection3D
		// 
		this.zProjection3D.Enabled = ((bool)(resources.GetObject("zProjection3D.Enabled")));
		this.zProjection3D.Index = 2;
		this.zProjection3D.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("zProjection3D.Shortcut")));
		this.zProjection3D.ShowShortcut = ((bool)(resources.GetObject("zProjection3D.ShowShortcut")));
		this.zProjection3D.Text = resources.GetString("zProjection3D.Text");
		this.zProjection3D.Visible = ((bool)(resources.GetObject("zProjection3D.Visible")));
		this.zProjection3D.Click += new System.EventHandler(this.zProjection3D_Click);
		// 
		// helpItem
		// 
		this.helpItem.Enabled = ((bool)(resources.GetObject("helpItem.Enabled")));
		this.helpItem.Index = 8;
		this.helpItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.aboutHelp});
		this.helpItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("helpItem.Shortcut")));
		this.helpItem.ShowShortcut = ((bool)(resources.GetObject("helpItem.ShowShortcut")));
		this.helpItem.Text = resources.GetString("helpItem.Text");
		this.helpItem.Visible = ((bool)(resources.GetObject("helpItem.Visible")));
		// 
		// aboutHelp
		// 
		this.aboutHelp.Enabled = ((bool)(resources.GetObject("aboutHelp.Enabled")));
		this.aboutHelp.Index = 0;
		this.aboutHelp.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("aboutHelp.Shortcut")));
		this.aboutHelp.ShowShortcut = ((bool)(resources.GetObject("aboutHelp.ShowShortcut")));
		this.aboutHelp.Text = resources.GetString("aboutHelp.Text");
		this.aboutHelp.Visible = ((bool)(resources.GetObject("aboutHelp.Visible")));
		this.aboutHelp.Click += new System.EventHandler(this.aboutHelpClick);
		// 
		// statusBar
		// 
		this.statusBar.AccessibleDescription = resources.GetString("statusBar.AccessibleDescription");
		this.statusBar.AccessibleName = resources.GetString("statusBar.AccessibleName");
		this.statusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("statusBar.Anchor")));
		this.statusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusBar.BackgroundImage")));
		this.statusBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("statusBar.Dock")));
		this.statusBar.Enabled = ((bool)(resources.GetObject("statusBar.Enabled")));
		this.statusBar.Font = ((System.Drawing.Font)(resources.GetObject("statusBar.Font")));
		this.statusBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("statusBar.ImeMode")));
		this.statusBar.Location = ((System.Drawing.Point)(resources.GetObject("statusBar.Location")));
		this.statusBar.Name = "statusBar";
		this.statusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("statusBar.RightToLeft")));
		this.statusBar.Size = ((System.Drawing.Size)(resources.GetObject("statusBar.Size")));
		this.statusBar.TabIndex = ((int)(resources.GetObject("statusBar.TabIndex")));
		this.statusBar.Text = resources.GetString("statusBar.Text");
		this.statusBar.Visible = ((bool)(resources.GetObject("statusBar.Visible")));
		// 
		// toolBar
		// 
		this.toolBar.AccessibleDescription = resources.GetString("toolBar.AccessibleDescription");
		this.toolBar.AccessibleName = resources.GetString("toolBar.AccessibleName");
		this.toolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBar.Anchor")));
		this.toolBar.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolBar.Appearance")));
		this.toolBar.AutoSize = ((bool)(resources.GetObject("toolBar.AutoSize")));
		this.toolBar.BackColor = System.Drawing.SystemColors.Window;
		this.toolBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBar.BackgroundImage")));
		this.toolBar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBar.ButtonSize")));
		this.toolBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBar.Dock")));
		this.toolBar.DropDownArrows = ((bool)(resources.GetObject("toolBar.DropDownArrows")));
		this.toolBar.Enabled = ((bool)(resources.GetObject("toolBar.Enabled")));
		this.toolBar.Font = ((System.Drawing.Font)(resources.GetObject("toolBar.Font")));
		this.toolBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolBar.ImeMode")));
		this.toolBar.Location = ((System.Drawing.Point)(resources.GetObject("toolBar.Location")));
		this.toolBar.Name = "toolBar";
		this.toolBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolBar.RightToLeft")));
		this.toolBar.ShowToolTips = ((bool)(resources.GetObject("toolBar.ShowToolTips")));
		this.toolBar.Size = ((System.Drawing.Size)(resources.GetObject("toolBar.Size")));
		this.toolBar.TabIndex = ((int)(resources.GetObject("toolBar.TabIndex")));
		this.toolBar.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("toolBar.TextAlign")));
		this.toolBar.Visible = ((bool)(resources.GetObject("toolBar.Visible")));
		this.toolBar.Wrappable = ((bool)(resources.GetObject("toolBar.Wrappable")));
		// 
		// pictureBox
		// 
		this.pictureBox.AccessibleDescription = resources.GetString("pictureBox.AccessibleDescription");
		this.pictureBox.AccessibleName = resources.GetString("pictureBox.AccessibleName");
		this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox.Anchor")));
		this.pictureBox.BackColor = System.Drawing.SystemColors.Window;
		this.pictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox.BackgroundImage")));
		this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.pictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox.Dock")));
		this.pictureBox.Enabled = ((bool)(resources.GetObject("pictureBox.Enabled")));
		this.pictureBox.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox.Font")));
		this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
		this.pictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox.ImeMode")));
		this.pictureBox.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox.Location")));
		this.pictureBox.Name = "pictureBox";
		this.pictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox.RightToLeft")));
		this.pictureBox.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox.Size")));
		this.pictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox.SizeMode")));
		this.pictureBox.TabIndex = ((int)(resources.GetObject("pictureBox.TabIndex")));
		this.pictureBox.TabStop = false;
		this.pictureBox.Text = resources.GetString("pictureBox.Text");
		this.pictureBox.Visible = ((bool)(resources.GetObject("pictureBox.Visible")));
		this.pictureBox.Resize += new System.EventHandler(this.pictureBox_Resize);
		this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
		this.pictureBox.DoubleClick += new System.EventHandler(this.pictureBox_DoubleClick);
		this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
		this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
		// 
		// sliceNoBar
		// 
		this.sliceNoBar.AccessibleDescription = resources.GetString("sliceNoBar.AccessibleDescription");
		this.sliceNoBar.AccessibleName = resources.GetString("sliceNoBar.AccessibleName");
		this.sliceNoBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sliceNoBar.Anchor")));
		this.sliceNoBar.AutoSize = false;
		this.sliceNoBar.BackColor = System.Drawing.SystemColors.ScrollBar;
		this.sliceNoBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sliceNoBar.BackgroundImage")));
		this.sliceNoBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sliceNoBar.Dock")));
		this.sliceNoBar.Enabled = ((bool)(resources.GetObject("sliceNoBar.Enabled")));
		this.sliceNoBar.Font = ((System.Drawing.Font)(resources.GetObject("sliceNoBar.Font")));
		this.sliceNoBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sliceNoBar.ImeMode")));
		this.sliceNoBar.Location = ((System.Drawing.Point)(resources.GetObject("sliceNoBar.Location")));
		this.sliceNoBar.Maximum = 100;
		this.sliceNoBar.Name = "sliceNoBar";
		this.sliceNoBar.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("sliceNoBar.Orientation")));
		this.sliceNoBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sliceNoBar.RightToLeft")));
		this.sliceNoBar.Size = ((System.Drawing.Size)(resources.GetObject("sliceNoBar.Size")));
		this.sliceNoBar.TabIndex = ((int)(resources.GetObject("sliceNoBar.TabIndex")));
		this.sliceNoBar.Text = resources.GetString("sliceNoBar.Text");
		this.sliceNoBar.TickFrequency = 5;
		this.sliceNoBar.Visible = ((bool)(resources.GetObject("sliceNoBar.Visible")));
		this.sliceNoBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageParser_MouseDown);
		this.sliceNoBar.Scroll += new System.EventHandler(this.sliceNoBar_Scroll);
		// 
		// sliceNoBox
		// 
		this.sliceNoBox.AccessibleDescription = resources.GetString("sliceNoBox.AccessibleDescription");
		this.sliceNoBox.AccessibleName = resources.GetString("sliceNoBox.AccessibleName");
		this.sliceNoBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sliceNoBox.Anchor")));
		this.sliceNoBox.AutoSize = ((bool)(resources.GetObject("sliceNoBox.AutoSize")));
		this.sliceNoBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sliceNoBox.BackgroundImage")));
		this.sliceNoBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sliceNoBox.Dock")));
		this.sliceNoBox.Enabled = ((bool)(resources.GetObject("sliceNoBox.Enabled")));
		this.sliceNoBox.Font = ((System.Drawing.Font)(resources.GetObject("sliceNoBox.Font")));
		this.sliceNoBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sliceNoBox.ImeMode")));
		this.sliceNoBox.Location = ((System.Drawing.Point)(resources.GetObject("sliceNoBox.Location")));
		this.sliceNoBox.MaxLength = ((int)(resources.GetObject("sliceNoBox.MaxLength")));
		this.sliceNoBox.Multiline = ((bool)(resources.GetObject("sliceNoBox.Multiline")));
		this.sliceNoBox.Name = "sliceNoBox";
		this.sliceNoBox.PasswordChar = ((char)(resources.GetObject("sliceNoBox.PasswordChar")));
		this.sliceNoBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sliceNoBox.RightToLeft")));
		this.sliceNoBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("sliceNoBox.ScrollBars")));
		this.sliceNoBox.Size = ((System.Drawing.Size)(resources.GetObject("sliceNoBox.Size")));
		this.sliceNoBox.TabIndex = ((int)(resources.GetObject("sliceNoBox.TabIndex")));
		this.sliceNoBox.Text = resources.GetString("sliceNoBox.Text");
		this.sliceNoBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("sliceNoBox.TextAlign")));
		this.sliceNoBox.Visible = ((bool)(resources.GetObject("sliceNoBox.Visible")));
		this.sliceNoBox.WordWrap = ((bool)(resources.GetObject("sliceNoBox.WordWrap")));
		this.sliceNoBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageParser_MouseDown);
		this.sliceNoBox.TextChanged += new System.EventHandler(this.sliceNoBox_TextChanged);
		// 
		// threeDTimer
		// 
		this.threeDTimer.Tick += new System.EventHandler(this.threeDTimer_Tick);
		// 
		// checkFile
		// 
		this.checkFile.Enabled = ((bool)(resources.GetObject("checkFile.Enabled")));
		this.checkFile.Index = 4;
		this.checkFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("checkFile.Shortcut")));
		this.checkFile.ShowShortcut = ((bool)(resources.GetObject("checkFile.ShowShortcut")));
		this.checkFile.Text = resources.GetString("checkFile.Text");
		this.checkFile.Visible = ((bool)(resources.GetObject("checkFile.Visible")));
		this.checkFile.Click += new System.EventHandler(this.checkFile_Click);
		// 
		// $this
		// 
		this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
		this.AccessibleName = resources.GetString("$this.AccessibleName");
		this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
		this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
		this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
		this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
		this.BackColor = System.Drawing.SystemColors.Window;
		this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
		this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
		this.Controls.Add(this.sliceNoBox);
		this.Controls.Add(this.sliceNoBar);
		this.Controls.Add(this.pictureBox);
		this.Controls.Add(this.toolBar);
		this.Controls.Add(this.statusBar);
		this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
		this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
		this.HelpButton = true;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
		this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
		this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
		this.Menu = this.mainMenu1;
		this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
		this.Name = "ImageParser";
		this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
		this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
		this.Text = resources.GetString("$this.Text");
		this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageParser_MouseDown);
		((System.ComponentModel.ISupportInitialize)(this.sliceNoBar)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion
	/// <summary>
	/// Windows Forms needs a single-threaded apartment. Application.Run runs the message loop until
	/// this main form closes.
	/// </summary>
	[STAThread]
	static void Main() 
	{
		Application.Run(new ImageParser());
	}
	/// <summary>
	/// Needs threeDImg already set. The bar range is zero-based, so a stack of 20 files gives 0 to
	/// 19. Enabling the timer starts automatic slice cycling at its current interval.
	/// </summary>
	private void Initialize3DImg()
	{
		sliceNoBar.Visible = true;
		sliceNoBar.SetRange(0,threeDImg.FileNumber-1);
		sliceNoBar.LargeChange = 10;
		sliceNoBar.SmallChange = 1;
		sliceNoBox.Visible = true;
		threeDTimer.Enabled = true;
	}
	/// <summary>
	/// Resets the mode to Free, drops any picked line, and enables only the menus that fit the
	/// loaded data. An XY figure enables the Point and XY menus; a 2D image enables the Line and 2D
	/// menus; a slice stack adds the 3D menu. Callers must assign the new image objects before
	/// calling it, or the menus reflect the old data.
	/// </summary>
	private void InitializeProperty()
	{
		status = Status.Free;
		workLine = null;
		pointItem.Enabled = false;
		lineItem.Enabled = false;
		xyFigureItem.Enabled =false;
		twoDFieldItem.Enabled = false;
		threeDBodyItem.Enabled = false;
		if(xyImage!=null)
		{
			pointItem.Enabled = true;
			xyFigureItem.Enabled =true;
		}
		if(work2DImg!=null)
		{
			// Empties the old outline so a crop or refresh starts tracing from scratch, while the
			// outline object itself is kept.
			work2DImg.Outline.PointList.Clear();
			lineItem.Enabled = true;
			twoDFieldItem.Enabled = true;
		}
		if(threeDImg!=null)
		{
			lineItem.Enabled = true;
			twoDFieldItem.Enabled = true;
			threeDBodyItem.Enabled = true;
		}
	}
	/// <summary>
	/// Syncs the bar and text box to the stack's current index, then makes that slice both the
	/// working 2D image and the displayed image. Setting sliceNoBox.Text raises TextChanged when
	/// the number changes, so sliceNoBox_TextChanged runs and draws the same slice once more. On
	/// that second pass the text is unchanged, so the chain stops.
	/// </summary>
	private void DrawThreeDImage()
	{
		sliceNoBar.Value = threeDImg.Work2DImgIndex;
		sliceNoBox.Text = ""+threeDImg.Work2DImgIndex;
		work2DImg = threeDImg.Work2DImg;
		// Sharing one object means Cut, outline tracing and the status-bar readout all act on the
		// slice now on screen.
		roiImg = work2DImg;
		DrawPicture();
	}
	/// <summary>
	/// Does nothing until some image is loaded. It is called after every change to roiImg and on
	/// resize, and any exception is shown in a message box rather than thrown.
	/// </summary>
	private void DrawPicture() 
	{
		try 
		{
			if(roiImg==null)
				return;
			pictureBox.Image = roiImg.RawData;
			pictureBox.Show();
		}
		catch (Exception er)
		{
			MessageBox.Show("Draw Picture: "+er.ToString());
		}
	}
	/// <summary>
	/// Draws the polyline with reversible (XOR) lines in screen coordinates. Drawing the same line
	/// a second time erases it, and smoothLine_Click and the rubber line in MouseMove depend on
	/// this. An empty line returns at once, and a single-point line draws nothing.
	/// </summary>
	private void DrawLine(Line l)
	{
		try 
		{
			if(l.PointCount==0)
				return;
			Point start=new Point();
			Point end = new Point();

			start.X=l.StartPoint.X;
			start.Y=l.StartPoint.Y;
			// Starting at index 1 joins each point to the one before it. Point is a struct, so
			// start = end copies the value, and the next loop iteration does not move start.
			for(int i=1;i<l.PointCount;i++)
			{
				end.X=((GrayPoint)(l.PointList[i])).X;
				end.Y=((GrayPoint)(l.PointList[i])).Y;
				ControlPaint.DrawReversibleLine(pictureBox.PointToScreen(start),pictureBox.PointToScreen(end),Color.Red);
				start = end;
			}			
		}
		catch (Exception er)
		{
			MessageBox.Show("Draw Line: "+er.ToString());
		}
	}
	/// <summary>
	/// Draws a small reversible yellow cross centred on (i, j), spanning i-4 to i+5 horizontally
	/// and j-4 to j+5 vertically. For (100, 50) the bar runs from (96, 50) to (105, 50). A second
	/// call at the same spot erases it.
	/// </summary>
	private void DrawCross(int i, int j)
	{
		Point start = new Point();
		Point end = new Point();

		start.X=i-4;
		start.Y=j;
		end.X=i+5;
		end.Y=j;
		ControlPaint.DrawReversibleLine(pictureBox.PointToScreen(start),pictureBox.PointToScreen(end),Color.Yellow);
		start.X=i;
		start.Y=j-4;
		end.X=i;
		end.Y=j+5;
		ControlPaint.DrawReversibleLine(pictureBox.PointToScreen(start),pictureBox.PointToScreen(end),Color.Yellow);
	}
	/// <summary>
	/// Draws each element as an ElementSize square in green, then overlays the outline. The drawing
	/// goes straight to the control surface through CreateGraphics, so a later repaint of the
	/// picture box removes it.
	/// </summary>
	private void DrawMesh()
	{
		Graphics drawingArea=pictureBox.CreateGraphics();
		Pen meshPen=new Pen(Color.Green,1);
		
		GrayPoint gp;
		foreach(int[] el in work2DImg.ElementList)
		{
			// The element's first entry is a node index, and that node's pixel position is used as
			// the square's top-left corner.
			gp = (GrayPoint)work2DImg.NodeList[el[0]];
			drawingArea.DrawRectangle(meshPen,gp.X,gp.Y,work2DImg.ElementSize,work2DImg.ElementSize);
		}
		meshPen.Dispose();
		drawingArea.Dispose();
		DrawLine(work2DImg.Outline);
	}
	/// <summary>
	/// Maps the array to a grayscale bitmap, using the first index as x and the second as y. Both
	/// extremes start at zero, so zero always lies inside the range used for scaling.
	/// </summary>
	private void DrawDoubleArray(double[,] imgArray)
	{
		Bitmap bMap=new Bitmap(imgArray.GetLength(0),imgArray.GetLength(1),System.Drawing.Imaging.PixelFormat.Format24bppRgb);
		double maxValue=0;
		double minValue=0;
		foreach(double d in imgArray)
		{
			if(d>maxValue)
				maxValue=d;
			if(d<minValue)
				minValue=d;
		}
		for(int i=0; i<imgArray.GetLength(0);i++)
		{
			for(int j=0; j<imgArray.GetLength(1);j++)
			{
				// Linear rescale to 0-255. With values from -2 to 6, a value of 2 gives
				// (2+2)/8*255 = 127.5, which truncates to 127.
				byte b=(byte)((imgArray[i,j]-minValue)/(maxValue-minValue)*255);
				bMap.SetPixel(i,j,Color.FromArgb(b,b,b));
			}
		}
		ImageShowWindow imgShow=new ImageShowWindow(bMap,"2D Image yielded by data",bMap.Size);
		imgShow.Show();
	}
	/// <summary>
	/// This is the form passed to Application.Run, so closing it ends the application.
	/// </summary>
	private void exitFileClick(object sender, System.EventArgs e)
	{
		Close();
	}
	private void aboutHelpClick(object sender, System.EventArgs e)
	{
		About f=new About();
		f.ShowDialog();
	}
	/// <summary>
	/// The next drag on the picture box selects the region; the crop itself happens in MouseUp.
	/// </summary>
	private void roiViewClick(object sender, System.EventArgs e)
	{
		status = Status.RoiView;
	}
	/// <summary>
	/// Plots the gray-level histogram of work2DImg into a 600 by 600 bitmap. The plot frame starts
	/// at (60, 45) and is 512 wide, so each of the 256 levels gets 2 pixels. It has 505 pixels of
	/// height with dashed grid lines every 50. The most frequent level is taken as the background
	/// and the second most frequent as the edge level. The vertical axis is scaled to the edge
	/// count, so a large background peak does not flatten every other bar.
	/// </summary>
	private void pixelStat2DClick(object sender, System.EventArgs e)
	{
        try
        {
            Bitmap newBmp = new Bitmap(600, 600, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(newBmp);
            SolidBrush brush = new SolidBrush(Color.White);
            g.FillRectangle(brush, new Rectangle(0, 0, 600, 600));
            Rectangle rect = new Rectangle(60, 45, 512, 505);
            Pen pen = new Pen(Color.Black, 2);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            g.DrawRectangle(pen, rect);
            pen.Width = 1;
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            for (int i = 1; i <= 9; i++)
            {
                Point[] ps = new Point[] { new Point(rect.Left, rect.Y + 50 * i), new Point(rect.Right, rect.Y + 50 * i) };
                g.DrawLines(pen, ps);
            }
            int bgColor = 0;
            int maxN = 0;
            int edgColor = 1;
            int[] histo = work2DImg.Histogram;
            // Strict > keeps the lowest level when counts tie.
            for (int i = 0; i <= 255; i++)
                if (histo[i] > maxN)
                {
                    maxN = histo[i];
                    bgColor = i;
                }
            // Second pass skips the background. For example, with histo[255] = 9000 and histo[0] =
            // 400 as the next largest, bgColor is 255, edgColor is 0 and maxN ends at 400.
            maxN = 0;
            for (int i = 0; i <= 255; i++)
            {
                if (i == bgColor)
                    continue;
                if (histo[i] > maxN)
                {
                    maxN = histo[i];
                    edgColor = i;
                }
            }
            Font fnt = new Font("Arial", 10);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            brush.Color = Color.Black;
            // Ten axis labels, one every 50 pixels, each maxN/10*i rounded. For maxN = 400 they
            // read 40, 80 and so on up to 400. Each label box is 10 pixels per digit and ends at
            // the frame's left edge.
            for (int i = 1; i <= 10; i++)
            {
                int n = (int)(maxN / 10.0 * i + 0.5);
                int l = n.ToString().Length;
                g.DrawString(n.ToString(), fnt, brush, new Rectangle(rect.Left - l * 10, rect.Bottom - 50 * i - 10, l * 10, 15));
            }
            // 17 ticks every 32 pixels along the bottom. Since each level takes 2 pixels, tick i
            // is labelled i*16, so the last tick at 512 pixels reads 256.
            for (int i = 0; i <= 16; i++)
            {
                int dx = 32;
                Point[] ps = new Point[] { new Point(rect.Left + i * dx, rect.Bottom), new Point(rect.Left + i * dx, rect.Bottom + 4) };
                g.DrawLines(pen, ps);
                int l = (i * dx / 2).ToString().Length;
                g.DrawString((i * dx / 2).ToString(), fnt, brush, new Rectangle(ps[1].X - 10 * l / 2, ps[1].Y, l * 10 + 5, 15));
            }
            pen.Color = Color.Blue;
            pen.Width = 2;
            for (int i = 0; i < 256; i++)
            {
                if (i == bgColor | i == edgColor)
                    continue;
                // Bar height is the count over maxN times 500 pixels, so 200 against maxN = 400
                // gives 250. The background and edge levels are skipped here and drawn in red
                // below.
                Point[] ps = new Point[] { new Point(rect.Left + i * 2, rect.Bottom), new Point(rect.Left + i * 2, rect.Bottom - (int)(histo[i] / (double)maxN * 500)) };
                g.DrawLines(pen, ps);
            }
            pen.Color = Color.Red;
            // The edge bar equals maxN by construction, so it is drawn at the full 500. The
            // background gets a thinner 505-pixel line reaching the frame top, with a label above
            // it.
            Point[] edgps = new Point[] { new Point(rect.Left + edgColor * 2, rect.Bottom), new Point(rect.Left + edgColor * 2, rect.Bottom - 500) };
            g.DrawLines(pen, edgps);
            pen.Width = 1;
            Point[] bgps = new Point[] { new Point(rect.Left + bgColor * 2, rect.Bottom), new Point(rect.Left + bgColor * 2, rect.Bottom - 505) };
            g.DrawLines(pen, bgps);
            brush.Color = Color.Red;
            g.DrawString("BG Color", fnt, brush, new Rectangle(rect.Left + bgColor * 2 - 20, rect.Bottom - 522, 90, 15));
            pen.Dispose();
            brush.Dispose();
            g.Dispose();
            ImageShowWindow imgShow = new ImageShowWindow(newBmp, "Histogram of the 2D Image", new Size(600, 600));
            imgShow.Show();
        }
        catch (Exception er)
        {
            MessageBox.Show("Draw Histogram: " + er.ToString());
        }
	}
    /// <summary>
    /// Ignores the press unless the picture box holds mouse capture. Otherwise it anchors the drag
    /// at the pointer with zero size, which MouseMove and MouseUp then read.
    /// </summary>
    private void pictureBox_MouseDown(object sender, MouseEventArgs e)
    {
        if (!pictureBox.Capture) return;
        try
        {
            mouseSelectRect.X = e.X;
            mouseSelectRect.Y = e.Y;
            mouseSelectRect.Height = 0;
            mouseSelectRect.Width = 0;
            pictureBox.Capture = true;
        }
        catch (Exception er)
        {
            MessageBox.Show("MouseDown: " + er.ToString());
        }
    }

    /// <summary>
    /// Always shows the pixel under the pointer and its gray value in the status bar, then draws
    /// mode feedback. Each kind of feedback is reversible: it first redraws the previous shape to
    /// erase it, then moves the corner to the pointer and draws the new shape.
    /// </summary>
    private void pictureBox_MouseMove(object sender, MouseEventArgs e)
    {
        try
        {
            if (roiImg != null)
            {
                // Clamps only the upper side. With an image 300 pixels wide, a pointer at x = 350
                // reads pixel 299.
                int x = e.X < roiImg.XPixelNo ? e.X : roiImg.XPixelNo - 1;
                int y = e.Y < roiImg.YPixelNo ? e.Y : roiImg.YPixelNo - 1;
                byte grayScale = roiImg.GetPointGrayscale(x, y);
                statusBar.Text = new GrayPoint(x, y, grayScale).ToString();
            }

            if (status == Status.SetOrigin || status == Status.SelectPoints)
            {
                // A size that is still empty means nothing was drawn yet, so there is nothing to
                // erase.
                if (!mouseSelectRect.Size.IsEmpty) DrawCross(mouseSelectRect.Right, mouseSelectRect.Bottom);
                mouseSelectRect.Height = e.Y - mouseSelectRect.Y;
                mouseSelectRect.Width = e.X - mouseSelectRect.X;
                DrawCross(mouseSelectRect.Right, mouseSelectRect.Bottom);
            }
            else if (status == Status.SetXAxis || status == Status.SetYAxis)
            {
                GrayPoint p;
                // The rubber line runs from the already chosen XY origin to the pointer, so the
                // origin must be set before picking axis points.
                if (!mouseSelectRect.Size.IsEmpty)
                {
                    p = new GrayPoint(mouseSelectRect.Right, mouseSelectRect.Bottom);
                    DrawLine(new Line(new GrayPoint[] { xyImage.Origin, p }));
                }
                mouseSelectRect.Height = e.Y - mouseSelectRect.Y;
                mouseSelectRect.Width = e.X - mouseSelectRect.X;
                p = new GrayPoint(mouseSelectRect.Right, mouseSelectRect.Bottom);
                DrawLine(new Line(new GrayPoint[] { xyImage.Origin, p }));
            }
            else
            {
                // Outside the special modes, the dashed frame is drawn only while a button is
                // held.
                if (!pictureBox.Capture) return;
                Rectangle newrect = pictureBox.RectangleToScreen(mouseSelectRect);
                ControlPaint.DrawReversibleFrame(newrect, Color.Red, FrameStyle.Dashed);
                mouseSelectRect.Height = e.Y - mouseSelectRect.Y;
                mouseSelectRect.Width = e.X - mouseSelectRect.X;
                newrect = pictureBox.RectangleToScreen(mouseSelectRect);
                ControlPaint.DrawReversibleFrame(newrect, Color.Red, FrameStyle.Dashed);
            }
        }
        catch (Exception er)
        {
            MessageBox.Show("MouseMove: " + er.ToString());
        }
    }

    /// <summary>
    /// Erases the last dashed frame, then completes the action for the current mode using the drag
    /// rectangle or the release point. Capture is released and the form is invalidated afterwards.
    /// Errors from any mode are caught and shown.
    /// </summary>
    private void pictureBox_MouseUp(object sender, MouseEventArgs e)
    {
        if (!pictureBox.Capture) return;
        Rectangle rectToDisplay = pictureBox.RectangleToScreen(mouseSelectRect);
        ControlPaint.DrawReversibleFrame(rectToDisplay, Color.Red, FrameStyle.Dashed);
        try
        {
            switch (status)
            {
                case Status.Cut:
                    // Clips the drag to the image. A zero-area result, such as a plain click or a
                    // drag outside the image, leaves the handler at once with nothing changed.
                    mouseSelectRect.Intersect(roiImg.ClientRect);
                    if ((mouseSelectRect.Width * mouseSelectRect.Height) == 0)
                        return;
                    // Blacks out the selected pixels directly in the displayed image's bitmap,
                    // then reassigns it to the picture box.
                    for (int i = 0; i < mouseSelectRect.Width; i++)
                    {
                        for (int j = 0; j < mouseSelectRect.Height; j++)
                            roiImg.RawData.SetPixel(mouseSelectRect.X + i, mouseSelectRect.Y + j, Color.Black);
                    }
                    DrawPicture();
                    break;
                case Status.RoiView:
                    mouseSelectRect.Intersect(roiImg.ClientRect);
                    if ((mouseSelectRect.Width * mouseSelectRect.Height) == 0)
                        return;
                    // Offsets by the crop's location in the current image. From a start of (0, 0),
                    // a crop at (100, 50) and then one at (10, 20) inside it leaves the rectangle
                    // at (110, 70).
                    roiRect.Offset(mouseSelectRect.Location);
                    roiRect.Size = mouseSelectRect.Size;
                    // The cropped pixels become a new image. The working 2D image is rebuilt from
                    // it and the slice stack is given the new rectangle, so later meshing uses
                    // only the crop.
                    roiImg = new TwoDimImage(roiImg.RawData.Clone(mouseSelectRect, System.Drawing.Imaging.PixelFormat.DontCare));
                    if (work2DImg != null)
                        work2DImg = new TwoDimImage(roiImg.RawData);
                    if (threeDImg != null)
                        threeDImg.RoiRect = roiRect;
                    // This puts the mode back to Free, so each further crop needs the menu item
                    // again.
                    InitializeProperty();
                    DrawPicture();
                    break;
                // Clicks outside the image are ignored. Each point is snapped with GetBorderPoint,
                // using 5 as its second argument. workLine collects the full traced path, while
                // work2DImg.Outline collects only the snapped click points.
                case Status.SelectOutline:
                    if (e.X < roiImg.XPixelNo && e.Y < roiImg.YPixelNo)
                        if (workLine.PointCount == 0)
                        {
                            GrayPoint p = roiImg.GetBorderPoint(roiImg.Normalize(e.X, e.Y), 5);
                            workLine.PointList.Add(p);
                            DrawCross(p.X, p.Y);
                            work2DImg.Outline.PointList.Add(p);
                        }
                        else
                        {
                            GrayPoint p = roiImg.GetBorderPoint(roiImg.Normalize(e.X, e.Y), 5);
                            // A click within 4 pixels of the first point closes the outline. The
                            // start point is appended again, and the slice stack gets a shallow
                            // copy of the point list, so later additions to this outline do not
                            // reach it. The border path back to the start is then drawn and
                            // appended to workLine.
                            if (Line.Distance(workLine.StartPoint, p) < 4)
                            {
                                status = Status.Free;
                                p = workLine.StartPoint;
                                work2DImg.Outline.PointList.Add(p);
                                if (threeDImg != null && work2DImg.Outline != null)
                                    threeDImg.GetOutline(new Line((ArrayList)work2DImg.Outline.PointList.Clone()));
                                Line l = roiImg.GetBorderLine(workLine.EndPoint, p);
                                DrawLine(l);
                                workLine.PointList.AddRange(l.PointList);
                            }
                            else if (!workLine.PointList.Contains(p))
                            {
                                // The path step is one tenth of the distance, at least 3. A
                                // 25-pixel gap gives 2, which is raised to 3; an 80-pixel gap
                                // gives 8.
                                int interval = (int)(Line.Distance(workLine.EndPoint, p) / 10.0);
                                interval = interval > 3 ? interval : 3;
                                Line l = roiImg.GetBorderLine(workLine.EndPoint, p, interval);
                                DrawLine(l);
                                workLine.PointList.AddRange(l.PointList);
                                work2DImg.Outline.PointList.Add(p);
                            }
                        }
                        break;
                    // Resetting the rectangle leaves the last cross on screen as a marker, because
                    // MouseMove only erases when the rectangle size is non-empty.
                    case Status.SelectPoints:
                        workLine.PointList.Add(roiImg.Normalize(e.X, e.Y));
                        mouseSelectRect = new Rectangle();
                        break;
                    // Only the origin is stored here; axis scaling needs the X and Y points picked
                    // later.
                    case Status.SetOrigin:
                        xyImage.Origin = roiImg.Normalize(e.X, e.Y);
                        MessageBox.Show("The origin is set here!");
                        mouseSelectRect = new Rectangle();
                        status = Status.Free;
                        break;
                    // Stores the clicked pixel and asks for its X value. Only the absolute value
                    // is kept, so typing -5 stores 5. Text that does not parse throws into the
                    // catch below.
                    case Status.SetXAxis:
                        xyImage.XPoint = roiImg.Normalize(e.X, e.Y);
                        InputDialog fm = new InputDialog("Define X coordinate at this point", "X Coordinate:");
                        fm.ShowDialog();
                        xyImage.XAxis = Math.Abs(Double.Parse(fm.Content()));
                        fm.Dispose();
                        mouseSelectRect = new Rectangle();
                        status = Status.Free;
                        break;
                    case Status.SetYAxis:
                        xyImage.YPoint = roiImg.Normalize(e.X, e.Y);
                        InputDialog fy = new InputDialog("Define Y coordinate at this point", "Y Coordinate:");
                        fy.ShowDialog();
                        xyImage.YAxis = Math.Abs(Double.Parse(fy.Content()));
                        fy.Dispose();
                        mouseSelectRect = new Rectangle();
                        status = Status.Free;
                        break;
                }
                // Skipped when a zero-area Cut or RoiView returns early.
                pictureBox.Capture = false;
            }
        catch (Exception er)
        {
            MessageBox.Show("Mouse up:" + er.ToString());
        }
        // Invalidates the form, not the picture box.
        Invalidate();
    }

    /// <summary>
    /// Keeps the picture box showing the current image after layout changes.
    /// </summary>
    private void pictureBox_Resize(object sender, System.EventArgs e)
    {
        DrawPicture();
    }
	/// <summary>
	/// Starts a fresh traced path. Click points already in work2DImg.Outline stay unless
	/// InitializeProperty has cleared them.
	/// </summary>
	private void selectOutline_Click(object sender, System.EventArgs e)
	{
		mouseSelectRect =new Rectangle();
		workLine = new Line();
		status = Status.SelectOutline;
	}
	/// <summary>
	/// Resets modes and menus, then rebuilds the working image from the displayed bitmap. The mesh,
	/// scales and outline of the previous work2DImg are dropped, and an image must already be
	/// loaded.
	/// </summary>
	private void refreshView_Click(object sender, System.EventArgs e)
	{
		InitializeProperty();
		work2DImg = new TwoDimImage(roiImg.RawData);
		DrawPicture();
	}
	private void cutEdit_Click(object sender, System.EventArgs e)
	{
		status = Status.Cut;
	}
	/// <summary>
	/// The first DrawLine erases the path on screen. After NormalizeLine(5, true) and
	/// SmoothLine(10) change the points, the second DrawLine shows the new path.
	/// </summary>
	private void smoothLine_Click(object sender, System.EventArgs e)
	{
		DrawLine(workLine);
		workLine.NormalizeLine(5,true);
		workLine.SmoothLine(10);
		DrawLine(workLine);
	}

	/// <summary>
	/// Non-integer input throws and is shown in a message box. In that case the dialog is not
	/// disposed here.
	/// </summary>
	private void size2D_Click(object sender, System.EventArgs e)
	{
		try
		{
			InputDialog f=new InputDialog("Define Average Size of Element","Pixel(integer):");
			f.ShowDialog();
			work2DImg.ElementSize = int.Parse(f.Content());
			f.Dispose();
		}
		catch (Exception er)
		{
			MessageBox.Show("Input Element Size: "+er.ToString());
		}
	}
	/// <summary>
	/// Stores the absolute value and can copy it to Y, for square pixels.
	/// </summary>
	private void setXScale2D_Click(object sender, System.EventArgs e)
	{
		try
		{
			InputDialog f=new InputDialog("Define the Scale along X Direction","Unit/pixel:");
			f.ShowDialog();
			work2DImg.XScale = Math.Abs(Double.Parse(f.Content()));
			if(DialogResult.Yes==MessageBox.Show("Is YScale also equal to this value","Image Parser",MessageBoxButtons.YesNo))
				work2DImg.YScale = work2DImg.XScale;
			f.Dispose();
		}
		catch (Exception er)
		{
			MessageBox.Show("Input XScale: "+er.ToString());
		}
	}

	/// <summary>
	/// Mirror of the X scale handler: the value entered sets Y and can be copied to X.
	/// </summary>
	private void setYScale2D_Click(object sender, System.EventArgs e)
	{
		try
		{
			InputDialog f=new InputDialog("Define the Scale along Y Direction","Unit/pixel:");
			f.ShowDialog();
			work2DImg.YScale = Math.Abs(Double.Parse(f.Content()));
			if(DialogResult.Yes==MessageBox.Show("Is XScale also equal to this value","Image Parser",MessageBoxButtons.YesNo))
				work2DImg.XScale = work2DImg.YScale;
			f.Dispose();
		}
		catch (Exception er)
		{
			MessageBox.Show("Input YScale: "+er.ToString());
		}
	}

	/// <summary>
	/// MeshImage must first have an element size. The mesh is drawn over the picture without
	/// changing the bitmap.
	/// </summary>
	private void mesh2D_Click(object sender, System.EventArgs e)
	{
		work2DImg.MeshImage();
		DrawMesh();
	}
	/// <summary>
	/// Builds an off-screen picture of the mesh at the image's size. Each element is filled with a
	/// gray from its material number, then all element squares are outlined in green.
	/// </summary>
	private void viewMesh2D_Click(object sender, System.EventArgs e)
	{
		Bitmap newBmp = new Bitmap(work2DImg.XPixelNo,work2DImg.YPixelNo,System.Drawing.Imaging.PixelFormat.Format24bppRgb);
		Graphics g = Graphics.FromImage(newBmp);
		SolidBrush brush = new SolidBrush(Color.Black);
		GrayPoint pos;
		foreach(int[] el in work2DImg.ElementList)
		{
			pos = (GrayPoint)work2DImg.NodeList[el[0]];
			// The last entry of an element is its material. With MaterialZoneNo = 3, materials 0,
			// 1 and 2 become gray levels 0, 127 and 255.
			int color=(int)(((double)el[el.Length-1]/(work2DImg.MaterialZoneNo-1))*255);
			brush.Color = Color.FromArgb(color,color,color);
			g.FillRectangle(brush,pos.X,pos.Y,work2DImg.ElementSize,work2DImg.ElementSize);
		}

		Pen meshPen=new Pen(Color.Green,1);
		foreach(int[] el in work2DImg.ElementList)
		{
			pos = (GrayPoint)work2DImg.NodeList[el[0]];
			g.DrawRectangle(meshPen,pos.X,pos.Y,work2DImg.ElementSize,work2DImg.ElementSize);
		}
		meshPen.Dispose();
		brush.Dispose();
		g.Dispose();
		ImageShowWindow imgShow=new ImageShowWindow(newBmp,"Mesh of 2D Slice",work2DImg.RawData.Size);
		imgShow.Show();
	}
	/// <summary>
	/// Clears any XY figure, then builds the stack from every selected file. The stack must be
	/// assigned before InitializeProperty so the 3D menus are enabled, and the mode is set to
	/// ThreeDLoop so the timer starts cycling slices.
	/// </summary>
	private void open3DFile_Click(object sender, System.EventArgs e)
	{
		try
		{
			xyImage = null;
			OpenFileDialog Dlg = new OpenFileDialog();
			Dlg.Filter = "gif files (*.gif)|*.gif|bmp files (*.bmp)|*.bmp|jpg files (*.jpp)|*.jpg|All files (*.*)|*.*";
			Dlg.FilterIndex =1;
			Dlg.Multiselect = true;
			Dlg.RestoreDirectory = true;
			if(Dlg.ShowDialog()==DialogResult.OK)
			{
				threeDImg = new ThreeDimImage(Dlg.FileNames);
				roiRect = threeDImg.RoiRect;
				InitializeProperty();
				Initialize3DImg();
				DrawThreeDImage();
				mouseSelectRect =new Rectangle();
				status = Status.ThreeDLoop;
				Invalidate();
			}
		}
		catch(Exception er)
		{
			MessageBox.Show("Open 3D Image: "+er.ToString());
		}
	}

	/// <summary>
	/// Fires only for user moves of the bar. It copies the bar value to the text box and the stack
	/// index, then redraws.
	/// </summary>
	private void sliceNoBar_Scroll(object sender, System.EventArgs e)
	{
		sliceNoBox.Text = ""+sliceNoBar.Value;			
		threeDImg.Work2DImgIndex = sliceNoBar.Value;
		DrawThreeDImage();
	}

	/// <summary>
	/// An empty box is ignored, and text that is not a number throws and is shown. Values wrap at
	/// the number of slices: with a maximum of 19, typing 25 gives 25 % 20 = 5.
	/// </summary>
	private void sliceNoBox_TextChanged(object sender, System.EventArgs e)
	{
		try
		{
			if(sliceNoBox.Text.Length!=0)
			{						
				sliceNoBar.Value = int.Parse(sliceNoBox.Text)%(sliceNoBar.Maximum+1);
				sliceNoBox.Text = ""+sliceNoBar.Value;
				threeDImg.Work2DImgIndex = sliceNoBar.Value;
				DrawThreeDImage();
			}				
		}
		catch(Exception er)
		{
			MessageBox.Show("Slice No: "+er.ToString());
		}
	}

	/// <summary>
	/// Steps to the next slice only in ThreeDLoop mode, wrapping past the last slice. With 20
	/// slices, index 19 becomes 20, which is over the maximum, so it resets to 0.
	/// </summary>
	private void threeDTimer_Tick(object sender, System.EventArgs e)
	{
		if(status==Status.ThreeDLoop && threeDImg!=null)
		{
			threeDImg.Work2DImgIndex++;
			if(threeDImg.Work2DImgIndex>sliceNoBar.Maximum)
				threeDImg.Work2DImgIndex = 0 ;
			DrawThreeDImage();
		}
	}

	/// <summary>
	/// Any mouse press on the form, slice bar or slice box stops cycling. Double-clicking the
	/// picture starts it again.
	/// </summary>
	private void ImageParser_MouseDown(object sender, MouseEventArgs e)
	{
		threeDTimer.Stop();
	}

	/// <summary>
	/// Same as the 2D X scale handler but sets the slice stack's scales.
	/// </summary>
	private void setXScale3D_Click(object sender, System.EventArgs e)
	{
		try
		{
			InputDialog f=new InputDialog("Define the Scale along X Direction","Unit/pixel:");
			f.ShowDialog();
			threeDImg.XScale = Math.Abs(Double.Parse(f.Content()));
			if(DialogResult.Yes==MessageBox.Show("Is YScale also equal to this value","Image Parser",MessageBoxButtons.YesNo))
				threeDImg.YScale = threeDImg.XScale;
			f.Dispose();
		}
		catch (Exception er)
		{
			MessageBox.Show("Input XScale: "+er.ToString());
		}
	}

	/// <summary>
	/// Same as the 2D Y scale handler but sets the slice stack's scales.
	/// </summary>
	private void setYScale3D_Click(object sender, System.EventArgs e)
	{
		try
		{
			InputDialog f=new InputDialog("Define the Scale along Y Direction","Unit/pixel:");
			f.ShowDialog();
			threeDImg.YScale = Math.Abs(Double.Parse(f.Content()));
			if(DialogResult.Yes==MessageBox.Show("Is XScale also equal to this value","Image Parser",MessageBoxButtons.YesNo))
				threeDImg.XScale = threeDImg.YScale;
			f.Dispose();
		}
		catch (Exception er)
		{
			MessageBox.Show("Input YScale: "+er.ToString());
		}
	}

	/// <summary>
	/// Z scale is given per slice. Only its absolute value is stored.
	/// </summary>
	private void setZScale3D_Click(object sender, System.EventArgs e)
	{
		try
		{
			InputDialog f=new InputDialog("Define the Scale along Z Direction","Unit/Slice:");
			f.ShowDialog();
			threeDImg.ZScale = Math.Abs(Double.Parse(f.Content()));
			f.Dispose();
		}
		catch (Exception er)
		{
			MessageBox.Show("Input ZScale: "+er.ToString());
		}
	}
	/// <summary>
	/// Element size in pixels for the 3D mesh. Input that is not an integer is caught and shown.
	/// </summary>
	private void size3D_Click(object sender, System.EventArgs e)
	{
		try
		{
			InputDialog f=new InputDialog("Define Average Size of Element","Pixel(integer):");
			f.ShowDialog();
			threeDImg.ElementSize = int.Parse(f.Content());
			f.Dispose();
		}
		catch (Exception er)
		{
			MessageBox.Show("Input Element Size: "+er.ToString());
		}
	}
	/// <summary>
	/// Copies material zones from the current 2D slice, so zones must be defined there first. It
	/// also copies the 2D scales when the stack has no X scale yet. The slice index is saved and
	/// restored around MeshImage, and then the current slice's element layer is loaded into
	/// work2DImg and drawn.
	/// </summary>
	private void mesh3D_Click(object sender, System.EventArgs e)
	{
		try
		{
			threeDImg.MaterialZoneNo = work2DImg.MaterialZoneNo;
			threeDImg.MaterialZoneTable = (int[])work2DImg.MaterialZoneTable.Clone();
			if(work2DImg.XScale!=0&&threeDImg.XScale==0)
			{
				threeDImg.XScale = work2DImg.XScale;
				threeDImg.YScale = work2DImg.YScale;
			}
			int current=threeDImg.Work2DImgIndex;
			threeDImg.MeshImage();
			threeDImg.Work2DImgIndex=current;
			if(threeDImg.ElementList!=null)
			{
				work2DImg.NodeList = threeDImg.NodeList;
				// SliceToElement maps a slice index to its layer in the stack's element list.
				work2DImg.ElementList = (ArrayList)threeDImg.ElementList[threeDImg.SliceToElement[threeDImg.Work2DImgIndex]];
				work2DImg.ElementSize = threeDImg.ElementSize;
				work2DImg.MaterialZoneNo = threeDImg.MaterialZoneNo;
				work2DImg.MaterialZoneTable = threeDImg.MaterialZoneTable;
				DrawMesh();
			}
		}
		catch (Exception er)
		{
			MessageBox.Show("Mesh 3D Body: "+er.ToString());
		}
	}

	/// <summary>
	/// Seconds are converted to milliseconds, so 0.5 gives 500. The timer rejects intervals below
	/// 1, and that exception is caught and shown.
	/// </summary>
	private void setInterval3D_Click(object sender, System.EventArgs e)
	{
		try
		{
			InputDialog f=new InputDialog("Define the Interval between Two Slices","Interval(Seconds):");
			f.ShowDialog();
			threeDTimer.Interval = (int)(Double.Parse(f.Content())*1000);
			threeDTimer.Start();
			f.Dispose();
		}
		catch (Exception er)
		{
			MessageBox.Show("Input Interval: "+er.ToString());
		}
	}

	/// <summary>
	/// Restarts cycling and switches the mode back to ThreeDLoop, replacing any mouse mode in
	/// progress.
	/// </summary>
	private void pictureBox_DoubleClick(object sender, System.EventArgs e)
	{
		threeDTimer.Start();
		status = Status.ThreeDLoop;
	}

	/// <summary>
	/// Loads the current slice's nodes, element layer, outline and materials from the stack into
	/// work2DImg, then reuses the 2D mesh view. The 3D mesh must exist first.
	/// </summary>
	private void viewMesh3D_Click(object sender, System.EventArgs e)
	{
		work2DImg.NodeList = threeDImg.NodeList;
		work2DImg.ElementList = (ArrayList)threeDImg.ElementList[threeDImg.SliceToElement[threeDImg.Work2DImgIndex]];
		work2DImg.Outline = threeDImg.Outlines[threeDImg.Work2DImgIndex];
		work2DImg.ElementSize = threeDImg.ElementSize;
		work2DImg.MaterialZoneNo = threeDImg.MaterialZoneNo;
		work2DImg.MaterialZoneTable = threeDImg.MaterialZoneTable;
		viewMesh2D_Click(sender, e);
	}

	/// <summary>
	/// Lists outline points in scaled units and numbers them from 1. A point at pixel (120, 80)
	/// with XScale 0.5 shows X = 60. With an unset scale of 0, every coordinate shows 0.
	/// </summary>
	private void outputOutline2D_Click(object sender, System.EventArgs e)
	{
		try
		{
			DataTable dt = new DataTable("Outline of the 2D image");
			DataColumn col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "Point#";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Single");
			col.ColumnName = "X Coordinate";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Single");
			col.ColumnName = "Y Coordinate";
			dt.Columns.Add(col);
			DataRow row;
			for(int i=0;i<work2DImg.Outline.PointCount;i++)
			{
				row = dt.NewRow();
				row["Point#"] = i+1;
				row["X Coordinate"] = ((GrayPoint)work2DImg.Outline.PointList[i]).X*work2DImg.XScale;
				row["Y Coordinate"] = ((GrayPoint)work2DImg.Outline.PointList[i]).Y*work2DImg.YScale;
				dt.Rows.Add(row);
			}
			DataShowWindow dtShow = new DataShowWindow(dt);
			dtShow.Show();
		}
		catch(Exception er)
		{
			MessageBox.Show("Output Outline: "+er.ToString());
		}
	}

	/// <summary>
	/// Same layout as the outline table, applied to the mesh nodes.
	/// </summary>
	private void outputNodes2D_Click(object sender, System.EventArgs e)
	{
		try
		{
			DataTable dt = new DataTable("Nodes of the 2D image");
			DataColumn col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "Node#";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Single");
			col.ColumnName = "X Coordinate";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Single");
			col.ColumnName = "Y Coordinate";
			dt.Columns.Add(col);
			DataRow row;
			for(int i=0;i<work2DImg.NodeList.Count;i++)
			{
				row = dt.NewRow();
				row["Node#"] = i+1;
				row["X Coordinate"] = ((GrayPoint)work2DImg.NodeList[i]).X*work2DImg.XScale;
				row["Y Coordinate"] = ((GrayPoint)work2DImg.NodeList[i]).Y*work2DImg.YScale;
				dt.Rows.Add(row);
			}
			DataShowWindow dtShow = new DataShowWindow(dt);
			dtShow.Show();
		}
		catch(Exception er)
		{
			MessageBox.Show("Output Node List: "+er.ToString());
		}
	}

	/// <summary>
	/// Stored node and material indices are zero-based, so one is added to each for display. An
	/// element's fields are four node indices, then the material at index 4.
	/// </summary>
	private void outputElements2D_Click(object sender, System.EventArgs e)
	{
		try
		{
			DataTable dt = new DataTable("Elements of the 2D image");
			DataColumn col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "Element#";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#1 node";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#2 node";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#3 node";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#4 node";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "Material#";
			dt.Columns.Add(col);
			DataRow row;
			for(int i=0;i<work2DImg.ElementList.Count;i++)
			{
				row = dt.NewRow();
				row["Element#"] = i+1;
				row["#1 node"] = ((int[])work2DImg.ElementList[i])[0]+1;
				row["#2 node"] = ((int[])work2DImg.ElementList[i])[1]+1;
				row["#3 node"] = ((int[])work2DImg.ElementList[i])[2]+1;
				row["#4 node"] = ((int[])work2DImg.ElementList[i])[3]+1;
				row["Material#"] = ((int[])work2DImg.ElementList[i])[4]+1;
				dt.Rows.Add(row);
			}
			DataShowWindow dtShow = new DataShowWindow(dt);
			dtShow.Show();
		}
		catch(Exception er)
		{
			MessageBox.Show("Output Element List: "+er.ToString());
		}
	}

	/// <summary>
	/// Lists the faces collected by checkFile_Click, adding one to each of the first four stored
	/// node numbers.
	/// </summary>
	private void outputSurface3D_Click(object sender, System.EventArgs e)
	{
		try
		{
			DataTable dt = new DataTable("Surface element of the 3D image");
			DataColumn col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "Element#";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#1 node";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#2 node";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#3 node";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#4 node";
			dt.Columns.Add(col);
			DataRow row;
			for(int i=0;i<threeDImg.SurfaceElementList.Count;i++)
			{
				row = dt.NewRow();
				row["Element#"] = i+1;
				row["#1 node"] = ((int[])threeDImg.SurfaceElementList[i])[0]+1;
				row["#2 node"] = ((int[])threeDImg.SurfaceElementList[i])[1]+1;
				row["#3 node"] = ((int[])threeDImg.SurfaceElementList[i])[2]+1;
				row["#4 node"] = ((int[])threeDImg.SurfaceElementList[i])[3]+1;
				dt.Rows.Add(row);
			}
			DataShowWindow dtShow = new DataShowWindow(dt);
			dtShow.Show();
		}
		catch(Exception er)
		{
			MessageBox.Show("Output Surface: "+er.ToString());
		}
	}

	/// <summary>
	/// Coordinates are multiplied by the per-axis scales, including the per-slice Z scale.
	/// </summary>
	private void outputNodes3D_Click(object sender, System.EventArgs e)
	{
		try
		{
			DataTable dt = new DataTable("Nodes of the 3D image");
			DataColumn col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "Node#";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Single");
			col.ColumnName = "X Coordinate";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Single");
			col.ColumnName = "Y Coordinate";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Single");
			col.ColumnName = "Z Coordinate";
			dt.Columns.Add(col);
			DataRow row;
			for(int i=0;i<threeDImg.NodeList.Count;i++)
			{
				row = dt.NewRow();
				row["Node#"] = i+1;
				row["X Coordinate"] = ((GrayPoint)threeDImg.NodeList[i]).X*threeDImg.XScale;
				row["Y Coordinate"] = ((GrayPoint)threeDImg.NodeList[i]).Y*threeDImg.YScale;
				row["Z Coordinate"] = ((GrayPoint)threeDImg.NodeList[i]).Z*threeDImg.ZScale;
				dt.Rows.Add(row);
			}
			DataShowWindow dtShow = new DataShowWindow(dt);
			dtShow.Show();
		}
		catch(Exception er)
		{
			MessageBox.Show("Output Node List: "+er.ToString());
		}
	}

	/// <summary>
	/// The element list here holds one list per layer. Numbering runs on across layers, and each
	/// element holds eight node indices followed by its material at index 8.
	/// </summary>
	private void outputElements3D_Click(object sender, System.EventArgs e)
	{
		try
		{
			DataTable dt = new DataTable("Elements of the 3D image");
			DataColumn col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "Element#";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#1 node";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#2 node";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#3 node";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#4 node";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#5 node";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#6 node";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#7 node";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "#8 node";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "Material#";
			dt.Columns.Add(col);
			DataRow row;
			int index=0;
			foreach(ArrayList al in threeDImg.ElementList)
			{
				foreach(int[] i in al)
				{
					row = dt.NewRow();
					row["Element#"] = ++index;
					row["#1 node"] = i[0]+1;
					row["#2 node"] = i[1]+1;
					row["#3 node"] = i[2]+1;
					row["#4 node"] = i[3]+1;
					row["#5 node"] = i[4]+1;
					row["#6 node"] = i[5]+1;
					row["#7 node"] = i[6]+1;
					row["#8 node"] = i[7]+1;
					row["Material#"] = i[8]+1;
					dt.Rows.Add(row);
				}
			}
			DataShowWindow dtShow = new DataShowWindow(dt);
			dtShow.Show();
		}
		catch(Exception er)
		{
			MessageBox.Show("Output Element List: "+er.ToString());
		}
	}

	/// <summary>
	/// Clearing the rectangle makes the first mouse move draw a cross without trying to erase one.
	/// </summary>
	private void setOriginXY_Click(object sender, System.EventArgs e)
	{
		mouseSelectRect =new Rectangle();
		status = Status.SetOrigin;
	}

	/// <summary>
	/// The next click sets the X axis point. MouseMove shows a rubber line from the origin
	/// meanwhile.
	/// </summary>
	private void setXCoordXY_Click(object sender, System.EventArgs e)
	{
		mouseSelectRect =new Rectangle();
		status = Status.SetXAxis;
	}

	/// <summary>
	/// As for the X axis, but for the Y axis point.
	/// </summary>
	private void setYCoordXY_Click(object sender, System.EventArgs e)
	{
		mouseSelectRect =new Rectangle();
		status = Status.SetYAxis;
	}

	/// <summary>
	/// Starts a new empty point list; each later mouse release appends one point.
	/// </summary>
	private void selectPoint_Click(object sender, System.EventArgs e)
	{
		workLine = new Line();
		mouseSelectRect =new Rectangle();
		status = Status.SelectPoints;

	}

	/// <summary>
	/// When an XY figure is loaded, picked points are converted to figure coordinates by
	/// TransformPoints. Otherwise they are shown as pixel positions times the 2D scales. It also
	/// ends any mouse mode by returning to Free.
	/// </summary>
	private void viewPoint_Click(object sender, System.EventArgs e)
	{
		try
		{
			DataTable dt = new DataTable("Points list of a line or xy figure");
			DataColumn col = new DataColumn();
			col.DataType = System.Type.GetType("System.Int32");
			col.ColumnName = "Point#";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Single");
			col.ColumnName = "X Coordinate";
			dt.Columns.Add(col);
			col = new DataColumn();
			col.DataType = System.Type.GetType("System.Single");
			col.ColumnName = "Y Coordinate";
			dt.Columns.Add(col);
			DataRow row;
			if(xyImage!=null)
			{
				ArrayList altemp = xyImage.TransformPoints(workLine);
				for(int i=0;i<altemp.Count;i++)
				{
					row = dt.NewRow();
					row["Point#"] = i+1;
					row["X Coordinate"] = ((double[])altemp[i])[0];
					row["Y Coordinate"] = ((double[])altemp[i])[1];
					dt.Rows.Add(row);
				}
			}
			else if(work2DImg!=null)
			{
				for(int i=0;i<workLine.PointCount;i++)
				{
					row = dt.NewRow();
					row["Point#"] = i+1;
					row["X Coordinate"] = ((GrayPoint)(workLine.PointList[i])).X*work2DImg.XScale;
					row["Y Coordinate"] = ((GrayPoint)(workLine.PointList[i])).Y*work2DImg.YScale;
					dt.Rows.Add(row);
				}
			}
			mouseSelectRect =new Rectangle();
			status = Status.Free;
			DataShowWindow dtShow = new DataShowWindow(dt);
			dtShow.Show();
		}
		catch(Exception er)
		{
			MessageBox.Show("Output Points: "+er.ToString());
		}
	}

	/// <summary>
	/// Reads a text node file. Only lines starting with a digit 1 to 9 are used, split on commas,
	/// spaces and tabs with empty pieces dropped. The line for node 1 fixes how many coordinates
	/// follow: two ends the load, and three makes sure a slice stack exists. Lines with another
	/// field count are skipped. Returning inside the try still runs the finally block, which closes
	/// the reader.
	/// </summary>
	private void nodeFile_Click(object sender, System.EventArgs e)
	{
		StreamReader sr=null;
		try
		{
			OpenFileDialog Dlg = new OpenFileDialog();
			Dlg.Filter = "text files (*.txt)|*.txt|All files (*.*)|*.*";
			Dlg.FilterIndex =2;
			Dlg.RestoreDirectory = true;
			if(Dlg.ShowDialog()==DialogResult.OK)
			{
				sr=new StreamReader(Dlg.FileName);
				ArrayList nodeList = new ArrayList();
				char[] separator = new char[] {',',' ','\t'};
				string buff;
				int len=3;
				int beginIndex=1;
				while((buff=sr.ReadLine())!=null)
				{
					buff = buff.Trim();
					// The test excludes '0' as well as letters, so header lines and lines starting
					// with 0 are skipped.
					if(buff.Length>0 && buff[0]>'0' && buff[0]<='9')
					{
						ArrayList str = new ArrayList();
						foreach(string s in buff.Split(separator))
							if(s!="")
								str.Add(s);
						if(int.Parse((string)str[0])==1)
						{
							len = str.Count-1;
							if(len==2)
								return;
							if(len==3)
							{
								if(threeDImg==null)
									threeDImg=new ThreeDimImage();
								InitializeProperty();
							}
						}
						if(str.Count-1!=len)
							continue;
						// Keeps the list index equal to node number minus one. For nodes 1, 2 and
						// 5, zero triples are inserted for 3 and 4. A number below the next
						// expected one is skipped.
						if(int.Parse((string)str[0])>=beginIndex)
						{
							for(;beginIndex<int.Parse((string)str[0]);beginIndex++)
								nodeList.Add(new double[3]);
							nodeList.Add(new double[]{Double.Parse((string)str[1]),Double.Parse((string)str[2]),Double.Parse((string)str[3])});
							beginIndex++;
						}
					}
				}
				// Nodes replace the stack's list only when a stack exists.
				if(threeDImg!=null)
					threeDImg.NodeList = nodeList;
			}
		}
		catch(Exception er)
		{
			MessageBox.Show("Open Node file: "+er.ToString());
		}
		finally
		{
			if(sr!=null)
				sr.Close();
		}
	}

	/// <summary>
	/// Writes to nodes.txt in the working directory. Each line holds an 8-wide node number, then
	/// each coordinate 20 wide in E5 format, such as 1.23450E+000.
	/// </summary>
	private void writeNodesFile_Click(object sender, System.EventArgs e)
	{
		StreamWriter newWriter=new StreamWriter("nodes.txt");
		for(int i=0; i<threeDImg.NodeList.Count;i++)
		{
			newWriter.Write("{0,8}",i+1);
			double[] p = (double[])threeDImg.NodeList[i];
			for(int j=0; j<p.GetLength(0);j++)
				newWriter.Write("{0,20:E5}",p[j]);
			newWriter.WriteLine();
		}
		newWriter.Close();
	}

	/// <summary>
	/// Needs nodes loaded first. Only lines with exactly 14 fields are kept. The first nine fields
	/// are stored as the element, and field 13 is its number, which must rise: lower or repeated
	/// numbers are skipped, and gaps are not filled. This is the layout that checkFile_Click writes
	/// to element.txt.
	/// </summary>
	private void elementFile_Click(object sender, System.EventArgs e)
	{
		StreamReader sr=null;
		try
		{
			if(threeDImg==null||threeDImg.NodeList==null)
			{
				MessageBox.Show("Please input Nodal information!");
				return;
			}
			OpenFileDialog Dlg = new OpenFileDialog();
			Dlg.Filter = "text files (*.txt)|*.txt|All files (*.*)|*.*";
			Dlg.FilterIndex =2;
			Dlg.RestoreDirectory = true;
			if(Dlg.ShowDialog()==DialogResult.OK)
			{
				sr=new StreamReader(Dlg.FileName);
				ArrayList elementList = new ArrayList();
				char[] separator = new char[] {',',' ','\t'};
				string buff;
				int beginIndex=1;
				while((buff=sr.ReadLine())!=null)
				{
					buff = buff.Trim();
					if(buff.Length>0 && buff[0]>'0' && buff[0]<='9')
					{
						ArrayList str = new ArrayList();
						foreach(string s in buff.Split(separator))
							if(s!="")
								str.Add(s);
						if(str.Count!=14)
							continue;
						if(int.Parse((string)str[13])>=beginIndex)
						{
							elementList.Add(new int[]{int.Parse((string)str[0]),int.Parse((string)str[1]),int.Parse((string)str[2]),
														 int.Parse((string)str[3]),int.Parse((string)str[4]),int.Parse((string)str[5]),
														 int.Parse((string)str[6]),int.Parse((string)str[7]),int.Parse((string)str[8])});
							beginIndex = int.Parse((string)str[13])+1;
						}
					}
				}
				threeDImg.ElementList = elementList;
			}
		}
		catch(Exception er)
		{
			MessageBox.Show("Open Node file: "+er.ToString());
		}
		finally
		{
			if(sr!=null)
				sr.Close();
		}
	}

	/// <summary>
	/// Parses the file exactly like the node file, then adds each displacement triple to the
	/// matching node in place. For example, node (1, 2, 3) plus (0.1, 0, -0.5) becomes (1.1, 2,
	/// 2.5). The node list must hold at least as many entries as the displacement list.
	/// </summary>
	private void displacementFile_Click(object sender, System.EventArgs e)
	{
		StreamReader sr=null;
		try
		{
			if(threeDImg==null||threeDImg.NodeList==null)
			{
				MessageBox.Show("Please input Nodal information");
				return;
			}
			OpenFileDialog Dlg = new OpenFileDialog();
			Dlg.Filter = "text files (*.txt)|*.txt|All files (*.*)|*.*";
			Dlg.FilterIndex =2;
			Dlg.RestoreDirectory = true;
			if(Dlg.ShowDialog()==DialogResult.OK)
			{
				sr=new StreamReader(Dlg.FileName);
				ArrayList displacement = new ArrayList();
				char[] separator = new char[] {',',' ','\t'};
				string buff;
				int len=3;
				int beginIndex=1;
				while((buff=sr.ReadLine())!=null)
				{
					buff = buff.Trim();
					if(buff.Length>0 && buff[0]>'0' && buff[0]<='9')
					{
						ArrayList str = new ArrayList();
						foreach(string s in buff.Split(separator))
							if(s!="")
								str.Add(s);
						if(int.Parse((string)str[0])==1)
						{
							len = str.Count-1;
							if(len==2)
								return;
							else if(len==3)
								if(threeDImg==null)
									threeDImg=new ThreeDimImage();
						}
						if(str.Count-1!=len)
							continue;
						if(int.Parse((string)str[0])>=beginIndex)
						{
							for(;beginIndex<int.Parse((string)str[0]);beginIndex++)
								displacement.Add(new double[3]);
							displacement.Add(new double[]{Double.Parse((string)str[1]),Double.Parse((string)str[2]),Double.Parse((string)str[3])});
							beginIndex++;
						}
					}
				}
				for(int i=0;i<displacement.Count;i++)
				{
					((double[])threeDImg.NodeList[i])[0] += ((double[])displacement[i])[0];
					((double[])threeDImg.NodeList[i])[1] += ((double[])displacement[i])[1];
					((double[])threeDImg.NodeList[i])[2] += ((double[])displacement[i])[2];
				}
			}
		}
		catch(Exception er)
		{
			MessageBox.Show("Open displacement file: "+er.ToString());
		}
		finally
		{
			if(sr!=null)
				sr.Close();
		}
	}

	/// <summary>
	/// Works on the loaded nodes and flat element list in five steps. It merges coincident nodes
	/// and renumbers element nodes to match. It records six faces and their centroids per element
	/// and logs size changes between elements. Faces whose centroids coincide are treated as shared
	/// and dropped, and the rest are kept as surface faces. Finally it writes check.log, nodes.txt,
	/// element.txt and surface.txt, and lists the distinct nodes of faces tagged 1 in the last
	/// file.
	/// </summary>
	private void checkFile_Click(object sender, System.EventArgs e)
	{
		StreamWriter writeCheck = new StreamWriter("check.log");
		ArrayList	  checkNodes = new ArrayList();
		for(int i=0; i<threeDImg.NodeList.Count;i++)
		{
			double[] p = (double[])threeDImg.NodeList[i];
			checkNodes.Add(new IndexedNode(i+1,p[0],p[1],p[2]));
		}
		// Duplicates are found only by comparing neighbours, so this relies on IndexedNode's
		// ordering to place equal coordinates next to each other.
		checkNodes.Sort();
		// Maps an old 1-based node number at index number-1 to its new 1-based number.
		int[] indexChange = new int[checkNodes.Count];
		threeDImg.NodeList.Clear();
		// At least one node must be loaded, or indexing the first sorted entry throws.
		IndexedNode startNode=(IndexedNode)checkNodes[0];
		double[] startPos = new double[]{startNode.X,startNode.Y,startNode.Z};
		threeDImg.NodeList.Add(startPos);
		indexChange[startNode.Index-1]=1;
		writeCheck.WriteLine("The folowing nodes are repeated:");
		for(int i=1;i<checkNodes.Count;i++)
		{
			IndexedNode tempNode=(IndexedNode)checkNodes[i];
			double[] temp = new double[]{tempNode.X,tempNode.Y,tempNode.Z};
			// Being below double.Epsilon, the smallest positive double, means the coordinates
			// match exactly. Each node is compared only with the last node kept.
			if(Math.Abs(temp[0]-startPos[0])<double.Epsilon
				&&Math.Abs(temp[1]-startPos[1])<double.Epsilon
				&&Math.Abs(temp[2]-startPos[2])<double.Epsilon)
			{
				// A duplicate maps to the last kept node. If sorted old nodes 7, 3 and 9 have 3
				// equal to 7, then 7 maps to 1, 3 maps to 1 and 9 maps to 2.
				indexChange[tempNode.Index-1]=threeDImg.NodeList.Count;
				for(int j=0; j<temp.GetLength(0);j++)
					writeCheck.Write("{0,20:E5}",temp[j]);
				writeCheck.WriteLine(" original node No.: "+tempNode.Index);
				continue;
			}
			threeDImg.NodeList.Add(temp);
			indexChange[tempNode.Index-1]=threeDImg.NodeList.Count;
			startPos = temp;
		}
		// The list is reused to hold face centroids from here on.
		checkNodes.Clear();
		ArrayList faces = new ArrayList();
		// Holds the last size logged, starting at 0, so any element with a non-zero size product
		// is logged first.
		double volume=0;
		for(int i=0;i<threeDImg.ElementList.Count;i++)
		{
			int[] element = (int[])threeDImg.ElementList[i];
			// Changes the element arrays inside ElementList in place, so the renumbering carries
			// into element.txt below.
			element[0] = indexChange[element[0]-1];
			element[1] = indexChange[element[1]-1];
			element[2] = indexChange[element[2]-1];
			element[3] = indexChange[element[3]-1];
			element[4] = indexChange[element[4]-1];
			element[5] = indexChange[element[5]-1];
			element[6] = indexChange[element[6]-1];
			element[7] = indexChange[element[7]-1];
			// Node numbers are 1-based, so one is taken away to index the list.
			double[] pos1 = (double[])threeDImg.NodeList[element[0]-1];
			double[] pos2 = (double[])threeDImg.NodeList[element[1]-1];
			double[] pos3 = (double[])threeDImg.NodeList[element[2]-1];
			double[] pos4 = (double[])threeDImg.NodeList[element[3]-1];
			double[] pos5 = (double[])threeDImg.NodeList[element[4]-1];
			double[] pos6 = (double[])threeDImg.NodeList[element[5]-1];
			double[] pos7 = (double[])threeDImg.NodeList[element[6]-1];
			double[] pos8 = (double[])threeDImg.NodeList[element[7]-1];
			// Each hexahedron yields six quad faces. Each face is stored as its four nodes, then
			// its own index into faces, then a signed axis tag (±1 x, ±2 y, ±3 z). The face
			// centroid is added to checkNodes under that same index, so a centroid leads back to
			// its face.
			int j=checkNodes.Count;
			faces.Add(new int[]{element[0],element[3],element[2],element[1],j,-3});
			double centroidX=(pos1[0]+pos2[0]+pos3[0]+pos4[0])/4.0;
			double centroidY=(pos1[1]+pos2[1]+pos3[1]+pos4[1])/4.0;
			double centroidZ=(pos1[2]+pos2[2]+pos3[2]+pos4[2])/4.0;
			checkNodes.Add(new IndexedNode(j,centroidX,centroidY,centroidZ));
			j=checkNodes.Count;
			faces.Add(new int[]{element[4],element[5],element[6],element[7],j,3});
			centroidX=(pos5[0]+pos6[0]+pos7[0]+pos8[0])/4.0;
			centroidY=(pos5[1]+pos6[1]+pos7[1]+pos8[1])/4.0;
			// thickness is the z distance between the centroids of the bottom face (nodes 1-4) and
			// the top face (nodes 5-8). Width and length below are the matching y and x distances
			// between opposite faces. Their product approximates the element volume for box-shaped
			// elements.
			double thickness = (pos5[2]+pos6[2]+pos7[2]+pos8[2])/4.0-centroidZ;
			// The top face centroid is used after the thickness is taken from it.
			centroidZ = (pos5[2]+pos6[2]+pos7[2]+pos8[2])/4.0;
			checkNodes.Add(new IndexedNode(j,centroidX,centroidY,centroidZ));
			j=checkNodes.Count;
			faces.Add(new int[]{element[0],element[1],element[5],element[4],j,-2});
			centroidX=(pos1[0]+pos2[0]+pos6[0]+pos5[0])/4.0;
			centroidY=(pos1[1]+pos2[1]+pos6[1]+pos5[1])/4.0;
			centroidZ=(pos1[2]+pos2[2]+pos6[2]+pos5[2])/4.0;
			checkNodes.Add(new IndexedNode(j,centroidX,centroidY,centroidZ));
			j=checkNodes.Count;
			faces.Add(new int[]{element[2],element[3],element[7],element[6],j,2});
			centroidX=(pos3[0]+pos4[0]+pos8[0]+pos7[0])/4.0;
			double width=(pos3[1]+pos4[1]+pos8[1]+pos7[1])/4.0-centroidY;
			centroidY=(pos3[1]+pos4[1]+pos8[1]+pos7[1])/4.0;
			centroidZ=(pos3[2]+pos4[2]+pos8[2]+pos7[2])/4.0;
			checkNodes.Add(new IndexedNode(j,centroidX,centroidY,centroidZ));
			j=checkNodes.Count;
			faces.Add(new int[]{element[0],element[4],element[7],element[3],j,-1});
			centroidX=(pos1[0]+pos5[0]+pos8[0]+pos4[0])/4.0;
			centroidY=(pos1[1]+pos5[1]+pos8[1]+pos4[1])/4.0;
			centroidZ=(pos1[2]+pos5[2]+pos8[2]+pos4[2])/4.0;
			checkNodes.Add(new IndexedNode(j,centroidX,centroidY,centroidZ));
			j=checkNodes.Count;
			faces.Add(new int[]{element[1],element[2],element[6],element[5],j,1});
			double length=(pos2[0]+pos3[0]+pos7[0]+pos6[0])/4.0-centroidX;
			centroidX=(pos2[0]+pos3[0]+pos7[0]+pos6[0])/4.0;
			centroidY=(pos2[1]+pos3[1]+pos7[1]+pos6[1])/4.0;
			centroidZ=(pos2[2]+pos3[2]+pos7[2]+pos6[2])/4.0;
			checkNodes.Add(new IndexedNode(j,centroidX,centroidY,centroidZ));
			// Logs only when the size product changes from the previous logged value. Products 8,
			// 8 and 4 log at the first and third elements.
			if(Math.Abs(volume-length*width*thickness)>double.Epsilon)
			{
				writeCheck.WriteLine("ElementVolume is changed from {0} to {1} at the following element",volume,length*width*thickness);
				for(j=0; j<element.Length;j++)
					writeCheck.Write("{0,6}",element[j]);
				volume = length*width*thickness;
				writeCheck.WriteLine();
			}
		}
		// Sorting brings coincident centroids next to each other for the pair test below.
		checkNodes.Sort();
		IndexedNode lastNode=(IndexedNode)checkNodes[0];
		for(int i=1;i<checkNodes.Count;i++)
		{
			IndexedNode node=(IndexedNode)checkNodes[i];
			if(Math.Abs(node.X-lastNode.X)<double.Epsilon
				&&Math.Abs(node.Y-lastNode.Y)<double.Epsilon
				&&Math.Abs(node.Z-lastNode.Z)<double.Epsilon)
			{
				// An Index of -1 on the previous entry means it already matched, so a third
				// coincident centroid is logged as overlap.
				if(lastNode.Index==-1)
				{
					writeCheck.WriteLine("More than two surface elements overlapped at:");
					for(int j=0;j<((int[])faces[node.Index]).Length;j++)
						writeCheck.Write("{0,6}",((int[])faces[node.Index])[j]);
					writeCheck.WriteLine();
				}
				// Both list slots receive the -1 node, so neither face of the pair is kept as a
				// surface face.
				node.Index=-1;
				checkNodes[i]=node;
				checkNodes[i-1]=node;
			}
			lastNode=node;
		}
		// The surviving index values point back into faces, because each centroid was created
		// with the face's position as its Index.
		threeDImg.SurfaceElementList = new ArrayList();
		for(int i=0;i<checkNodes.Count;i++)
		{
			int index=((IndexedNode)checkNodes[i]).Index;
			if(index!=-1)
				threeDImg.SurfaceElementList.Add(faces[index]);
		}
		writeCheck.Close();
		// Writes the merged node list in the same layout as writeNodesFile_Click.
		StreamWriter newWriter=new StreamWriter("nodes.txt");
		for(int i=0; i<threeDImg.NodeList.Count;i++)
		{
			newWriter.Write("{0,8}",i+1);
			double[] p = (double[])threeDImg.NodeList[i];
			for(int j=0; j<p.GetLength(0);j++)
				newWriter.Write("{0,20:E5}",p[j]);
			newWriter.WriteLine();
		}
		newWriter.Close();
		// Each line holds the nine element values, then 1, 1, 1 and 0, then the element number,
		// giving the 14 fields that elementFile_Click reads.
		newWriter=new StreamWriter("element.txt");
		for(int i=0; i<threeDImg.ElementList.Count;i++)
		{
			int[] p = (int[])threeDImg.ElementList[i];
			for(int j=0; j<9;j++)
				newWriter.Write("{0,6}",p[j]);
			newWriter.Write("{0,6}{1,6}{2,6}{3,6}","1","1","1","0");
			newWriter.WriteLine("{0,6}",i+1);
		}
		newWriter.Close();
		ArrayList lockedSurface = new ArrayList();

		newWriter=new StreamWriter("surface.txt");
		for(int i=0; i<threeDImg.SurfaceElementList.Count;i++)
		{
			int[] p = (int[])threeDImg.SurfaceElementList[i];
			for(int j=0; j<4;j++)
				newWriter.Write("{0,6}",p[j]);
			newWriter.WriteLine();
			// Faces tagged 1 are the positive x faces; their four nodes are collected for the
			// constraint file.
			if(p[5]==1)
			{
				for(int j=0; j<4;j++)
					lockedSurface.Add(p[j]);
			}
		}
		newWriter.Close();
		// Sorting groups repeated node numbers. The loop writes entry i-1 when the next entry
		// differs or the list ends, so [4, 4, 7, 9, 9] writes 4, 7 and 9. An empty list writes
		// nothing.
		lockedSurface.Sort();
		newWriter=new StreamWriter("fixedNodes.txt");
		for(int i=1; i<=lockedSurface.Count;i++)
			if(i==lockedSurface.Count||(int)lockedSurface[i]!=(int)lockedSurface[i-1])
			{
				// Each distinct node gets two lines, one for UX and one for UY, both with zero
				// values.
				newWriter.Write("D,  {0,5}",(int)lockedSurface[i-1]);
				newWriter.WriteLine(",UX  , 0.0000000    ,  0.00000000");
				newWriter.Write("D,  {0,5}",(int)lockedSurface[i-1]);
				newWriter.WriteLine(",UY  , 0.0000000    ,  0.00000000");
			}
		newWriter.Close();
	}
}
}
