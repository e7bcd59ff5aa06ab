/*
 * Edits a multi-stage production formula on the convProduce canvas. Each stage is a 150x40 button
 * paired with a csListMultiProduc entry in ListObj, and the entry's CodeItem equals the button's
 * Tag. A link is drawn as a Path line plus a Polygon arrowhead, both tagged with the parent's and
 * child's tags joined as text, and is mirrored in the parent's ChildCodeItem and the child's
 * ParantCodeItem. Stages come from dragging the New button onto the canvas, or from
 * fillFromPresent, which calls AddBtnCl, then connectorset and SetBezierLine. Mouse handlers move
 * stages and redraw arrows on release, and SaveIn checks ListObj before saving it with the title.
 */
namespace Design.DefinitionsWindows.fld_Produce.fld_MultiProduce
{
    using Design.Classes;
    using Design.DefinitionsWindows.fld_Produce.fld_registernew;
    using SharedDLL;
    using SharedDLL.GartevelMessageBox;
    using SharedDLL.DocumentEngine.InsertOperation;
    using SharedDLL.fld_ControlClass.fld_Produce;
    using SharedDLL.TranslateLanguage.Classes;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;

    /// <summary>
    /// Interaction logic for UcMultipleProduce.xaml
    /// </summary>
    public partial class UcMultipleProduce : UserControl
    {
        private Canvas _dragged = new Canvas();
        /// <summary>
        /// Header ID that fillFromPresent uses to filter the stored header, stage details and
        /// navigations. It stays 0 with the parameterless constructor, which never loads anything.
        /// </summary>
        private int mulHeaderid = 0;
        /// <summary>
        /// Holds one entry per stage now on the canvas. Its CodeItem equals the Tag of the stage's
        /// button. Delete, link, rename, edit, redraw and save all find an entry by comparing that
        /// code and taking the first match.
        /// </summary>
        private List<csListMultiProduc> ListObj = new List<csListMultiProduc>();
        /// <summary>
        /// Set only by the third constructor. fillFromPresent tests only for the value 3, which
        /// takes stage items from Listmulp. Any other value, including the default 0, reads them
        /// from the database.
        /// </summary>
        int formcode = 0;
        /// <summary>
        /// Caller-supplied stages, read only when formcode is 3. Entries are matched on the stored
        /// detail ID, not on canvas tags, and the field holds the caller's own list object.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_Produce.csListMultiProduc> Listmulp = new List<SharedDLL.fld_ControlClass.fld_Produce.csListMultiProduc>();
        /// <summary>
        /// Translation helper. Every call passes a key and a default text, and m1_Click picks its
        /// branch by comparing menu headers with fresh calls that use the same pairs.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Holds the Button chosen through the "connect to" menu item while a link is pending, and
        /// null otherwise. c_MouseUp reads it to make the link, and SetBezierLine sets it back to
        /// null after each redraw that completes.
        /// </summary>
        object forset = new object();
        /// <summary>
        /// Next canvas tag. It starts at 200 and only grows, once per stage added by
        /// convProduce_Drop or AddBtnCl, so a deleted stage's tag is not handed out again within
        /// this control.
        /// </summary>
        int countbutton = 200;
        /// <summary>
        /// Number appended to the default title of a dropped stage. AddBtnCl also advances it, so
        /// after three stages are loaded the next dropped stage is numbered 4.
        /// </summary>
        int countnam = 1;
        /// <summary>
        /// Builds an empty editor with no stored formula loaded and with the title, New, Save and
        /// Close controls left visible.
        /// </summary>
        public UcMultipleProduce()
        {
            InitializeComponent();
            ToolTip = Lang.ChangLanguage("General.MultiProduceFormula", "تولید پیشرفته چندمرحله");
            // The four items are created per instance and added to cnmbtn, the single context menu
            // that op_MouseRightButtonUp attaches to every stage button.
            MenuItem mi1 = new MenuItem();
            MenuItem mi2 = new MenuItem();
            MenuItem mi3 = new MenuItem();
            MenuItem mi4 = new MenuItem();

            mi1.Header = Lang.ChangLanguage("General.Edit", "ویرایش");
            mi2.Header = Lang.ChangLanguage("General.Delete", "حذف");
            mi3.Header = Lang.ChangLanguage("Message.Renaming", "تغییر نام");
            mi4.Header = Lang.ChangLanguage("Message.ConnectTo", "اتصال به");
            mi1.Click += new RoutedEventHandler(m1_Click);
            mi2.Click += new RoutedEventHandler(m1_Click);
            mi3.Click += new RoutedEventHandler(m1_Click);
            mi4.Click += new RoutedEventHandler(m1_Click);
            cnmbtn.Items.Add(mi1);
            cnmbtn.Items.Add(mi2);
            cnmbtn.Items.Add(mi3);
            cnmbtn.Items.Add(mi4);
     
            // Starts with no pending link.
            forset = null;
        }
        /// <summary>
        /// Opens a stored formula for editing. mulHeaderid is set before fillFromPresent runs, and
        /// formcode keeps its default 0, so the stored title and items are read from the database.
        /// </summary>
        public UcMultipleProduce(int _iDMulProduce)
        {
            mulHeaderid = _iDMulProduce;
            InitializeComponent();
            ToolTip = Lang.ChangLanguage("General.MultiProduceFormula", "تولید پیشرفته چندمرحله");

            MenuItem mi1 = new MenuItem();
            MenuItem mi2 = new MenuItem();
            MenuItem mi3 = new MenuItem();
            MenuItem mi4 = new MenuItem();

            mi1.Header = Lang.ChangLanguage("General.Edit", "ویرایش");
            mi2.Header = Lang.ChangLanguage("General.Delete", "حذف");
            mi3.Header = Lang.ChangLanguage("Message.Renaming", "تغییر نام");
            mi4.Header = Lang.ChangLanguage("Message.ConnectTo", "اتصال به");
            mi1.Click += new RoutedEventHandler(m1_Click);
            mi2.Click += new RoutedEventHandler(m1_Click);
            mi3.Click += new RoutedEventHandler(m1_Click);
            mi4.Click += new RoutedEventHandler(m1_Click);
            cnmbtn.Items.Add(mi1);
            cnmbtn.Items.Add(mi2);
            cnmbtn.Items.Add(mi3);
            cnmbtn.Items.Add(mi4);
            forset = null;

            // Runs last because it adds buttons and arrows to convProduce, which exists only after
            // InitializeComponent, and because the stages it creates share cnmbtn, which is filled
            // above.
            fillFromPresent();
        }
        /// <summary>
        /// Embeds the editor for a supplied formula. The title box and the New, Save and Close
        /// buttons are hidden, so no stage can be started from the New button and nothing is saved
        /// from here. With _Formcode 3 the stage items come from _Listmul. Otherwise they come from
        /// the database, as in the second constructor.
        /// </summary>
        public UcMultipleProduce(int _iDMulProduce, int _Formcode, List<SharedDLL.fld_ControlClass.fld_Produce.csListMultiProduc> _Listmul)
        {
            formcode = _Formcode;
            mulHeaderid = _iDMulProduce;
            InitializeComponent();
            Listmulp = _Listmul;
            txtTitleFormProduce.Visibility = Visibility.Collapsed;
            txbTitleFormProduce.Visibility = Visibility.Collapsed;
            btnNew.Visibility = Visibility.Collapsed;
            btnSave.Visibility = Visibility.Collapsed;
            btnClose.Visibility = Visibility.Collapsed;

            MenuItem mi1 = new MenuItem();
            MenuItem mi2 = new MenuItem();
            MenuItem mi3 = new MenuItem();
            MenuItem mi4 = new MenuItem();

            mi1.Header = Lang.ChangLanguage("General.Edit", "ویرایش");
            mi2.Header = Lang.ChangLanguage("General.Delete", "حذف");
            mi3.Header = Lang.ChangLanguage("Message.Renaming", "تغییر نام");
            mi4.Header = Lang.ChangLanguage("Message.ConnectTo", "اتصال به");
            mi1.Click += new RoutedEventHandler(m1_Click);
            mi2.Click += new RoutedEventHandler(m1_Click);
            mi3.Click += new RoutedEventHandler(m1_Click);
            mi4.Click += new RoutedEventHandler(m1_Click);
            cnmbtn.Items.Add(mi1);
            cnmbtn.Items.Add(mi2);
            cnmbtn.Items.Add(mi3);
            cnmbtn.Items.Add(mi4);

            forset = null;

            // Runs after formcode, mulHeaderid and Listmulp are set, since the formcode 3 branch
            // reads all three.
            fillFromPresent();
        }       

        /// <summary>
        /// Scratch references. connectorset and SetBezierLine point connector and ellipseh at
        /// whichever line and arrowhead they are creating or moving, so after a call these fields
        /// hold only the last one touched.
        /// </summary>
        Path connector;
        private PathGeometry connectorGeometry;
        private PathFigure connectorPoints;
        private BezierSegment connectorCurve;
        /// <summary>
        /// Each call to connectorset creates a new LineGeometry, so every Path owns its own
        /// geometry. SetBezierLine changes that geometry's StartPoint and EndPoint in place.
        /// </summary>
        LineGeometry myLineGeometry;
        Polygon ellipseh;
        /// <summary>
        /// Adds one connector line and one arrowhead polygon to the canvas. Both share the given
        /// tag, which is later used to find them for moving or deleting. The start geometry here is
        /// only a placeholder until SetBezierLine positions them.
        /// </summary>
        private void connectorset(int _tagbtn)
        {
            try
            {
                 // This first Path is replaced by the one created below before it is used.
                 connector = new Path();
                    // SetBezierLine casts Path.Data back to LineGeometry to move the line, so
                    // every connector's Data must stay a LineGeometry.
                    myLineGeometry = new LineGeometry();
                    myLineGeometry.StartPoint = new Point(10, 20);
                    myLineGeometry.EndPoint = new Point(100, 130);
                    ellipseh = new Polygon();
         ellipseh.Stroke = Brushes.Black;
         ellipseh.Fill = Brushes.LightSeaGreen;
      ellipseh.StrokeThickness = 2;
      ellipseh.HorizontalAlignment = HorizontalAlignment.Left;
      ellipseh.VerticalAlignment = VerticalAlignment.Center;
      // The triangle is 15 wide and 30 tall, with its tip at the middle of its left side.
      // SetBezierLine uses the same left-pointing shape when a head sits on a button's right edge.
      Point p1 = new Point(15, 0);
      Point p2 = new Point(15, 30);
      Point p3 = new Point(0,15);
      PointCollection myPointCollection = new PointCollection();
      myPointCollection.Add(p1);
      myPointCollection.Add(p2);
      myPointCollection.Add(p3);
      ellipseh.Points = myPointCollection;
      // The arrowhead carries the same tag as its line, so one key finds both when moving or
      // deleting.
      ellipseh.Tag = _tagbtn;
                    connector = new Path();
                    connector.Stroke = Brushes.Black;
                    connector.StrokeThickness = 2;
                    connector.Data = myLineGeometry;
                    connector.Tag = _tagbtn;
                    // Both are appended after all existing children, so with equal z-order they
                    // are drawn over any buttons added before them.
                    convProduce.Children.Add(connector);
                    convProduce.Children.Add(ellipseh);
            }
            catch (Exception ex)
            {
                // Both Add calls come last, so a failure while building the shapes adds nothing to
                // the canvas.
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Repositions every arrow touching _btnSource. For each parent of the source, the arrow
        /// runs parent to source. For each child, it runs source to child. Arrows are matched by
        /// concatenated tag keys, so a missing arrow is skipped silently.
        /// </summary>
        private void SetBezierLine(Button _btnSource, List<csListMultiProduc.Parentlist> _parantcode, List<csListMultiProduc.Childlist> _ChildCode)
        {
            try
            {
                // Every canvas child is scanned. For each Button the parent list is checked first,
                // then the child list. Each match scans all children again for the line and the
                // head, so the work grows with children times links times children.
                for (int j = 0; j < convProduce.Children.Count; j++)
                {
                    if (convProduce.Children[j] is Button)
                    {
                        for (int i = 0; i < _parantcode.Count; i++)
                        {
                            // The scanned button counts as a parent when its Tag equals a
                            // PerentCodeItem. Stage buttons get an integer Tag from
                            // convProduce_Drop or AddBtnCl, and this parse relies on that.
                            if (_parantcode[i].PerentCodeItem == int.Parse((convProduce.Children[j] as Button).Tag.ToString()))
                            {
                                for (int k = 0; k < convProduce.Children.Count; k++)
                                {
                                    // Line and head are tested separately on the same element k,
                                    // so each is found in its own step of this scan.
                                    if (convProduce.Children[k] is Path)
                                    {
                                        // A connector's tag is the parent button's tag followed by
                                        // the child button's tag, parsed as an int. With tags 200
                                        // and 201 the key is 200201. This lookup must build the
                                        // key in the same parent-then-child order as
                                        // connectorset's callers, or the arrow is never found.
                                        if (int.Parse((convProduce.Children[k] as Path).Tag.ToString()) == int.Parse((convProduce.Children[j] as Button).Tag.ToString() + _btnSource.Tag.ToString()))
                                        {
                                            connector = convProduce.Children[k] as Path;
                                            // When the parent lies left of or level with the
                                            // source, the line runs from the parent's right edge
                                            // to the source's left edge, both at mid-height.
                                            // Otherwise it runs from the source's right edge to
                                            // the parent's left edge.
                                            if ((double)((convProduce.Children[j] as Button).GetValue(Canvas.LeftProperty)) <= (double)_btnSource.GetValue(Canvas.LeftProperty))
                                            {
                                                ((connector.Data) as LineGeometry).StartPoint = new Point( (double)(convProduce.Children[j] as Button).GetValue(Canvas.LeftProperty) + (convProduce.Children[j] as Button).Width, (double)(convProduce.Children[j] as Button).GetValue(Canvas.TopProperty) + (convProduce.Children[j] as Button).Height / 2);
                                                ((connector.Data) as LineGeometry).EndPoint = new Point(((double)_btnSource.GetValue(Canvas.LeftProperty)), (double)_btnSource.GetValue(Canvas.TopProperty) + _btnSource.Height / 2);
                                            }
                                            else
                                            {
                                                ((connector.Data) as LineGeometry).StartPoint = new Point( ((double)_btnSource.GetValue(Canvas.LeftProperty) + _btnSource.Width) , ((double)_btnSource.GetValue(Canvas.TopProperty)) + _btnSource.Height / 2);
                                                ((connector.Data) as LineGeometry).EndPoint = new Point((double)(convProduce.Children[j] as Button).GetValue(Canvas.LeftProperty), (double)(convProduce.Children[j] as Button).GetValue(Canvas.TopProperty) + (convProduce.Children[j] as Button).Height / 2);
                                            }
                                        }
                                    }
                                    if (convProduce.Children[k] is Polygon)
                                    {
                                        if (int.Parse((convProduce.Children[k] as Polygon).Tag.ToString()) == int.Parse((convProduce.Children[j] as Button).Tag.ToString() + _btnSource.Tag.ToString()))
                                        {
                                            ellipseh = convProduce.Children[k] as Polygon;
                                            if ((double)(convProduce.Children[j] as Button).GetValue(Canvas.LeftProperty) <= (double)_btnSource.GetValue(Canvas.LeftProperty))
                                            {
                                                // Right-pointing triangle with its tip at (15,15).
                                                // With the source at Left 300, Top 100 and Height
                                                // 40, the head goes to Left 285, Top 105, so the tip
                                                // lands on (300,120), the line's EndPoint.
                                                ellipseh.Points.Clear();
                                                Point p1 = new Point(0 , 0 );
                                                Point p2 = new Point(15  , 15 );
                                                Point p3 = new Point(0  , 30 );
                                                PointCollection myPointCollection = new PointCollection();
                                                myPointCollection.Add(p1);
                                                myPointCollection.Add(p2);
                                                myPointCollection.Add(p3);
                                                ellipseh.Points = myPointCollection;
                                                // The arrowhead is a 15-pixel-wide triangle.
                                                // Shifting it left by 15 puts its tip on the
                                                // source's left edge. Subtracting 15 from the
                                                // mid-height centres its 30-pixel height on the
                                                // line.
                                                Canvas.SetLeft(ellipseh, (double)_btnSource.GetValue(Canvas.LeftProperty) - 15);
                                                Canvas.SetTop(ellipseh, (double)_btnSource.GetValue(Canvas.TopProperty) + _btnSource.Height / 2 - 15);
                                            }
                                            else
                                            {
                                                // Left-pointing triangle on the source's right edge.
                                                // With the source at Left 300, Width 150, Top 100
                                                // and Height 40, its tip is at (450,120), the line's
                                                // StartPoint. In both cases the head sits on the
                                                // source, which is the child of this link.
                                                ellipseh.Points.Clear();
                                                Point p1 = new Point(15 , 0 );
                                                Point p2 = new Point(15 , 30 );
                                                Point p3 = new Point(0, 15 );
                                                PointCollection myPointCollection = new PointCollection();
                                                myPointCollection.Add(p1);
                                                myPointCollection.Add(p2);
                                                myPointCollection.Add(p3);
                                                ellipseh.Points = myPointCollection;
                                                Canvas.SetLeft(ellipseh, (double)_btnSource.GetValue(Canvas.LeftProperty) + _btnSource.Width);
                                                Canvas.SetTop(ellipseh, (double)_btnSource.GetValue(Canvas.TopProperty) + _btnSource.Height / 2 - 15);
                                            }

                                        }
                                    }

                                }
                                // Stops scanning the parent list once one entry matches this
                                // button. A button can be at most one parent of the source.
                                i = _parantcode.Count;

                            }
                        }
                        // With no children this block is skipped, and only the parent branch above
                        // has run for this button.
                        if (_ChildCode.Count > 0)
                        {
                            for (int i = 0; i < _ChildCode.Count; i++)
                            {
                                // Here the scanned button is a child of the source when its Tag
                                // equals a ChildCodeItem. Unlike the parent branch, this loop goes
                                // on through the rest of the list after a match.
                                if (_ChildCode[i].ChildCodeItem == int.Parse((convProduce.Children[j] as Button).Tag.ToString()))
                                {

                                    for (int k = 0; k < convProduce.Children.Count; k++)
                                    {
                                        if (convProduce.Children[k] is Path)
                                        {
                                            // Here _btnSource is the parent and the scanned button
                                            // is the child, so the key is source tag then child
                                            // tag. This is the reverse of the parent branch above.
                                            if (int.Parse((convProduce.Children[k] as Path).Tag.ToString()) == int.Parse(_btnSource.Tag.ToString() + (convProduce.Children[j] as Button).Tag.ToString()))
                                            {
                                                connector = convProduce.Children[k] as Path;
                                                // The child test adds half the child's width, but
                                                // the polygon test below uses ">=". At the boundary
                                                // both the line and the head take the same-side
                                                // layout.
                                                if ((double)(convProduce.Children[j] as Button).GetValue(Canvas.LeftProperty) + (convProduce.Children[j] as Button).Width / 2 <= (double)_btnSource.GetValue(Canvas.LeftProperty))
                                                {
                                                    ((connector.Data) as LineGeometry).StartPoint = new Point((double)(convProduce.Children[j] as Button).GetValue(Canvas.LeftProperty) + (convProduce.Children[j] as Button).Width, (double)(convProduce.Children[j] as Button).GetValue(Canvas.TopProperty) + (convProduce.Children[j] as Button).Height / 2);
                                                    ((connector.Data) as LineGeometry).EndPoint = new Point(((double)_btnSource.GetValue(Canvas.LeftProperty)), ((double)_btnSource.GetValue(Canvas.TopProperty) + _btnSource.Height / 2));
                                                }
                                                else
                                                {
                                                    ((connector.Data) as LineGeometry).StartPoint = new Point(((double)_btnSource.GetValue(Canvas.LeftProperty) + _btnSource.Width), ((double)_btnSource.GetValue(Canvas.TopProperty) + _btnSource.Height / 2));
                                                    ((connector.Data) as LineGeometry).EndPoint = new Point(((double)(convProduce.Children[j] as Button).GetValue(Canvas.LeftProperty)), ((double)(convProduce.Children[j] as Button).GetValue(Canvas.TopProperty) + (convProduce.Children[j] as Button).Height / 2 ));
                                                }

                                            }
                                        }
                                        // On the child side the head is placed on the scanned
                                        // child button, so every arrowhead sits on the child end
                                        // of its link.
                                        if (convProduce.Children[k] is Polygon)
                                        {

                                            if (int.Parse((convProduce.Children[k] as Polygon).Tag.ToString()) == int.Parse(_btnSource.Tag.ToString() + (convProduce.Children[j] as Button).Tag.ToString()))
                                            {
                                                ellipseh = convProduce.Children[k] as Polygon;
                                                // Example: source at Left 300, Top 100, Height 40,
                                                // and child at Left 500, Width 150, Top 200, Height
                                                // 40. Since 500 + 75 >= 300, a right-pointing head
                                                // goes to Left 485, Top 205. Its tip is at
                                                // (500,220), where the line from (450,120) ends.
                                                if ((double)(convProduce.Children[j] as Button).GetValue(Canvas.LeftProperty) + (convProduce.Children[j] as Button).Width / 2 >= (double)_btnSource.GetValue(Canvas.LeftProperty))
                                                {

                                                    ellipseh.Points.Clear();
                                                    Point p1 = new Point(0 , 0 );
                                                    Point p2 = new Point(15 , 15 );
                                                    Point p3 = new Point(0 , 30 );
                                                    PointCollection myPointCollection = new PointCollection();
                                                    myPointCollection.Add(p1);
                                                    myPointCollection.Add(p2);
                                                    myPointCollection.Add(p3);
                                                    ellipseh.Points = myPointCollection;
                                               Canvas.SetLeft(ellipseh, (double)(convProduce.Children[j] as Button).GetValue(Canvas.LeftProperty) - 15);
                                               Canvas.SetTop(ellipseh, (double)(convProduce.Children[j] as Button).GetValue(Canvas.TopProperty) + (convProduce.Children[j] as Button).Height / 2 - 15);
                                                }
                                                else
                                                {

                                                    // When the child's centre is left of the source's
                                                    // left edge, a left-pointing head goes on the
                                                    // child's right edge, where the line from the child
                                                    // starts.
                                                    ellipseh.Points.Clear();
                                                    Point p1 = new Point(15, 0 );
                                                    Point p2 = new Point(15 , 30 );
                                                    Point p3 = new Point(0, 15 );
                                                    PointCollection myPointCollection = new PointCollection();
                                                    myPointCollection.Add(p1);
                                                    myPointCollection.Add(p2);
                                                    myPointCollection.Add(p3);
                                                    ellipseh.Points = myPointCollection;
                                                    Canvas.SetLeft(ellipseh, (double)(convProduce.Children[j] as Button).GetValue(Canvas.LeftProperty) + (convProduce.Children[j] as Button).Width  );
                                                    Canvas.SetTop(ellipseh, (double)(convProduce.Children[j] as Button).GetValue(Canvas.TopProperty) + (convProduce.Children[j] as Button).Height / 2 - 15 );
                                                }
                                            }
                                        }

                                    }

                                }

                            }


                        }

                    }

                }
                // Clears any pending "connect to" selection after a redraw.
                forset = null;
            }
            catch (Exception ex)
            {
                // A failure, such as a Tag that does not parse, ends the redraw early. Arrows
                // already moved keep their new positions, and forset keeps its value.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A single menu instance is shared by all stage buttons. Its four items are added by
        /// whichever constructor runs.
        /// </summary>
        ContextMenu cnmbtn = new ContextMenu();
        #region MyRegion
        /// <summary>
        /// One handler serves all four menu items. It picks the action by comparing the clicked
        /// header with the translated text, so two items must never translate to the same string.
        /// </summary>
        private void m1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only one branch runs per click. A header that matches none of the four texts
                // does nothing.
                if ((sender as MenuItem).Header.ToString() == Lang.ChangLanguage("General.Edit", "ویرایش"))
                {
                    // PlacementTarget is the stage button the menu was opened on. Its Tag is the
                    // code that Setedit looks up.
                    Setedit(int.Parse((((((sender as MenuItem).Parent as ContextMenu).PlacementTarget as Button).Tag.ToString()))));
                }
                else if ((sender as MenuItem).Header.ToString() == Lang.ChangLanguage("General.Delete", "حذف"))
                {
                    // delit is null if the button has no matching entry, and the loops below then
                    // throw into the catch.
                    csListMultiProduc delit = ListObj.Where(w => w.CodeItem == int.Parse((((sender as MenuItem).Parent as ContextMenu).PlacementTarget as Button).Tag.ToString())).FirstOrDefault();
                    bool countinue = false;
                    // Removing a child link shrinks delit.ChildCodeItem in place. The countinue
                    // flag steps i back so the next entry, now shifted into slot i, is not
                    // skipped.
                    for (int i = 0; i < delit.ChildCodeItem.Count; i++)
                    {
                        if (countinue)
                        {
                            i--;
                        }
                        countinue = false;
                        // Each pass scans the canvas for this link's line and head and stops after
                        // a removal. A pass that removes something sets countinue, so the same
                        // link is scanned again, and i moves on only after a pass removes nothing.
                        for (int j = 0; j < convProduce.Children.Count; j++)
                        {
                            bool finish = false;
                            if (convProduce.Children[j] is Path)
                            {
                                // The key is the deleted button's tag followed by the child's tag.
                                // This matches how the arrow was tagged when the link was made.
                                if (int.Parse((convProduce.Children[j] as Path).Tag.ToString()) == int.Parse((((((sender as MenuItem).Parent as ContextMenu).PlacementTarget as Button).Tag.ToString())) + delit.ChildCodeItem[i].ChildCodeItem)
                                    )
                                {
                                    // After a removal, index j now holds the next child. The
                                    // polygon check below then tests that element, not the removed
                                    // path. Only one of the line or the head may be removed per
                                    // pass.
                                    convProduce.Children.Remove(convProduce.Children[j]);
                                    finish = true;
                                }
                            }
                            if (convProduce.Children[j] is Polygon)
                            {
                                if (int.Parse((convProduce.Children[j] as Polygon).Tag.ToString()) == int.Parse((((((sender as MenuItem).Parent as ContextMenu).PlacementTarget as Button).Tag.ToString())) + delit.ChildCodeItem[i].ChildCodeItem))
                                {
                                    convProduce.Children.Remove(convProduce.Children[j]);
                                    finish = true;
                                }
                            }
                            // The link is also dropped from the child's parent list so that both
                            // sides of the graph stay consistent.
                            if (finish)
                            {
                                // du is the child stage's entry, and pr is its record that names
                                // the deleted stage as a parent.
                                csListMultiProduc du = ListObj.Where(w => w.CodeItem == delit.ChildCodeItem[i].ChildCodeItem).FirstOrDefault();
                                csListMultiProduc.Parentlist pr = du.ParantCodeItem.Where(p => p.PerentCodeItem == delit.CodeItem).FirstOrDefault();
                                du.ParantCodeItem.Remove(pr);
                                countinue = true;
                                // Setting j to Count ends the canvas scan after a removal, because
                                // index j now refers to a different element.
                                j = convProduce.Children.Count;
                            }
                        }
                    }
                    bool countinue2 = false;
                    // This mirrors the child loop for incoming links. The key here is the parent's
                    // tag followed by the deleted button's tag.
                    for (int i = 0; i < delit.ParantCodeItem.Count; i++)
                    {
                        if (countinue2)
                        {
                            i--;
                        }
                        countinue2 = false;
                        for (int j = 0; j < convProduce.Children.Count; j++)
                        {
                            bool finish = false;
                            if (convProduce.Children[j] is Path)
                            {
                                // Example: deleting tag 201 whose parent is 200 removes the line
                                // and head tagged 200201, and the parent's child record for 201.
                                if (int.Parse((convProduce.Children[j] as Path).Tag.ToString()) == int.Parse(delit.ParantCodeItem[i].PerentCodeItem + (((((sender as MenuItem).Parent as ContextMenu).PlacementTarget as Button).Tag.ToString())))
                                    )
                                {
                                    convProduce.Children.Remove(convProduce.Children[j]);
                                    finish = true;
                                }
                            }
                            if (convProduce.Children[j] is Polygon)
                            {
                                if (int.Parse((convProduce.Children[j] as Polygon).Tag.ToString()) == int.Parse(delit.ParantCodeItem[i].PerentCodeItem + ((((sender as MenuItem).Parent as ContextMenu).PlacementTarget as Button).Tag.ToString())))
                                {
                                    convProduce.Children.Remove(convProduce.Children[j]);
                                    finish = true;
                                }
                            }
                            if (finish)
                            {
                                // du is the parent stage's entry here, and pr is its record that
                                // names the deleted stage as a child.
                                csListMultiProduc du = ListObj.Where(w => w.CodeItem == delit.ParantCodeItem[i].PerentCodeItem).FirstOrDefault();
                                csListMultiProduc.Childlist pr = du.ChildCodeItem.Where(p => p.ChildCodeItem == delit.CodeItem).FirstOrDefault();
                                du.ChildCodeItem.Remove(pr);

                                j = convProduce.Children.Count;
                                countinue2 = true;
                            }
                        }
                    }

                    // The button and its data entry are removed only after every arrow touching it
                    // is gone. Otherwise arrows would be left orphaned.
                    convProduce.Children.Remove(((((sender as MenuItem).Parent as ContextMenu).PlacementTarget as Button)));
                    // Once removed, the stage's code no longer appears in ListObj, and countbutton
                    // does not hand it out again.
                    ListObj.Remove(delit);

                }
                else if ((sender as MenuItem).Header.ToString() == Lang.ChangLanguage("Message.Renaming", "تغییر نام"))
                {
                    // For renaming, a TextBox temporarily replaces the button's content. The new
                    // title is committed on Return in txt_KeyUp.
                    string _txt = (((((sender as MenuItem).Parent as ContextMenu).PlacementTarget as Button)).Content).ToString();
                    // The TextBox starts empty and as wide as the button. Setting it as Content
                    // makes the button its parent, which txt_KeyUp uses to find the stage. The old
                    // title stays in Titlemul until Return is pressed.
                    TextBox txtchange = new TextBox();
                    txtchange.KeyUp += new KeyEventHandler(txt_KeyUp);
                    txtchange.Width = (((((sender as MenuItem).Parent as ContextMenu).PlacementTarget as Button)).Width);
                    (((((sender as MenuItem).Parent as ContextMenu).PlacementTarget as Button)).Content) = txtchange;
                    (txtchange.Parent as Button).Focus();
                }
                else if ((sender as MenuItem).Header.ToString() == Lang.ChangLanguage("Message.ConnectTo", "اتصال به"))
                {
                    // Stores the source button for a pending link. The next left-button release on
                    // another button (c_MouseUp) links the two, with this button as the parent.
                    forset = ((((sender as MenuItem).Parent as ContextMenu).PlacementTarget as Button));
                }

            }
            catch (Exception ex)
            {
                // A menu target that isn't a Button makes the cast null, and the Tag access then
                // ends up here.
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// On Return, writes the typed text both to the stage's Titlemul and back as the button's
        /// content, which removes the TextBox. Other keys leave the TextBox in place.
        /// </summary>
        private void txt_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The text is read on every key release but used only when the key is Return.
                string str = (sender as TextBox).Text;
                if (e.Key == Key.Return)
                {
                    // The stage is found through the TextBox's parent button, whose Tag equals the
                    // entry's CodeItem.
                    csListMultiProduc delit = ListObj.Where(w => w.CodeItem == int.Parse((((sender as TextBox).Parent) as Button).Tag.ToString())).FirstOrDefault();
                    // Titlemul is the title that SaveIn lists in its messages and that goes to the
                    // save routine with ListObj.
                    delit.Titlemul = str;
                    ((sender as TextBox).Parent as Button).Content = str;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        private void cnmbtn_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void btnNew_MouseDown(object sender, MouseButtonEventArgs e)
        {


        }
        /// <summary>
        /// convProduce_Drop never reads e.Data, so any drag that ends inside the canvas creates a
        /// new stage.
        /// </summary>
        private void convProduce_DragEnter(object sender, DragEventArgs e)
        {
            e.Effects = DragDropEffects.Copy;
        }
        /// <summary>
        /// Dragging the New button onto the canvas starts a copy drag. convProduce_Drop then
        /// creates the stage.
        /// </summary>
        private void btnNew_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
            // DoDragDrop blocks until the drag ends, so convProduce_Drop runs before this call
            // returns.
            Button test = (Button)sender;
            DragDrop.DoDragDrop(test, test, DragDropEffects.Copy);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Ignores drops outside the canvas bounds. Otherwise it adds a 150x40 button and a
        /// matching csListMultiProduc with the same code, then advances countbutton so every new
        /// stage gets a unique tag.
        /// </summary>
        private void convProduce_Drop(object sender, DragEventArgs e)
        {
            try
            {
            // Example: on an 800x600 canvas, a drop at (820,100) is ignored and one at (400,300)
            // creates a stage.
            if (e.GetPosition(convProduce).X < 0 || e.GetPosition(convProduce).X > convProduce.ActualWidth || e.GetPosition(convProduce).Y < 0 || e.GetPosition(convProduce).Y > convProduce.ActualHeight)
            {
                return;
            }
            Button btnnew = new Button();
            // countbutton starts at 200, so tags are always three or more digits. Concatenated
            // link keys such as 200201 then stay unambiguous until the counter passes 999.
            btnnew.Tag = countbutton;
            btnnew.Width = 150;
            btnnew.Height = 40;
            // The title is the translated label, a space and countnam. The same text is stored in
            // Titlemul below, so the button and entry start in step.
            btnnew.Content = Lang.ChangLanguage("Message.FormOfIssue", "فرم تولید شماره") + " " + countnam;
            // A left press starts a move, a mouse move drags, and a left release ends the move and
            // redraws arrows or completes a pending link. A double-click opens the item editor,
            // and a right release attaches the menu.
            btnnew.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(c_MouseLeftButtonDown);
            btnnew.PreviewMouseMove += new MouseEventHandler(c_MouseMove);
            btnnew.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(c_MouseUp);
            btnnew.MouseDoubleClick += new MouseButtonEventHandler(op_MouseDoubleClick);
            btnnew.MouseRightButtonUp += new MouseButtonEventHandler(op_MouseRightButtonUp);
            UIElement draggableChild = btnNew.InputHitTest(e.GetPosition(btnnew)) as UIElement;
            convProduce.Children.Add(btnnew);
            // ppp is the data side of the stage: an empty item list, no links, and a CodeItem
            // equal to the button's Tag.
            csListMultiProduc ppp = new csListMultiProduc();
            ppp.obj = new List<csProduceDetail>();
            ppp.CodeItem = countbutton;
            ppp.Titlemul = Lang.ChangLanguage("Message.FormOfIssue", "فرم تولید شماره") + " " + countnam;
            countnam++;
            ppp.ChildCodeItem = new List<csListMultiProduc.Childlist>();
            ppp.ParantCodeItem = new List<csListMultiProduc.Parentlist>();
            ListObj.Add(ppp);
            UIElement element = sender as UIElement;
            // The position is centred using the canvas's DesiredSize, not the new button's size.
            btnnew.SetValue(Canvas.LeftProperty, e.GetPosition(convProduce).X - element.DesiredSize.Width / 2);
            btnnew.SetValue(Canvas.TopProperty, e.GetPosition(convProduce).Y - element.DesiredSize.Height / 2);
            // The position read back from the button is what is saved. c_MouseUp updates it after
            // each move.
            ppp.leftp = (double)btnnew.GetValue(Canvas.LeftProperty);
            ppp.topp = (double)btnnew.GetValue(Canvas.TopProperty);
            Vector offset = VisualTreeHelper.GetOffset(btnnew);
            // The counter advances only after both the button and the entry have taken the current
            // value, so they share the same code.
            countbutton++;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// The shared context menu is attached on first right-button release. This lets
        /// PlacementTarget identify which stage the menu acts on.
        /// </summary>
        private void op_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            (sender as Button).ContextMenu = cnmbtn;
        }
        /// <summary>
        /// Opens the item editor as a modal window. Items are exchanged through mainWindows:
        /// ObjextAllSetting is cleared before the dialog, and a non-null value afterwards means the
        /// user confirmed. The items are then copied into the stage's obj.
        /// </summary>
        private void Setedit(int _code)
        {
            try
            {
                // delit is the stage being edited. When it is null, the dialog opens with no items
                // passed in.
                csListMultiProduc delit = ListObj.Where(w => w.CodeItem == _code).FirstOrDefault();
                Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
                ucProduceRegister ucbank = new ucProduceRegister(0, 2, true, 0);
                if (delit != null)
                {
                    // The stage's current items are handed to mainWindows before the dialog opens.
                    Classes.StaticVariable.mainWindows.ChangeObjectCintent(delit.obj as List<csProduceDetail>);
                }
                Window window = new Window();
                window.Content = ucbank;
                // ShowDialog blocks until the window closes, so the checks below see whatever was
                // left in ObjextAllSetting by then.
                window.ShowDialog();
                // Resets the drag flag, since the button's mouse-up may have been taken by the
                // dialog.
                isdrag = false;
                if (Classes.StaticVariable.mainWindows.ObjextAllSetting != null)
                {
                    var cn = Classes.StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>;
                    // Each returned item is rebuilt as a new csProduceDetail, so the stage does
                    // not keep the list object that was passed back.
                    List<csProduceDetail> ls = new List<csProduceDetail>();
                    if (cn != null)
                    {
                        // Type 2 is kept. Any other type becomes 1 when TotalAmountBes is above 0,
                        // else 3 when TotalAmountBed is above 0, else 1. For example, type 3 with
                        // Bes 5 gives 1, and type 1 with Bes 0 and Bed 10 gives 3.
                        var lsC = from c in cn
                                  select new csProduceDetail
                                  {
                                      ExpireDate = c.ExpireDate,
                                      FinalStoreID = c.FinalStoreID,
                                      FinalStoreName = c.FinalStoreName,
                                      FiSale = c.FiSale,
                                      ProduceDetail_Count = c.ProduceDetail_Count,
                                      ProduceDetail_Description = c.ProduceDetail_Description,
                                      ProduceDetail_Fee = c.ProduceDetail_Fee,
                                      ProduceDetail_ProductAndCustomerType = (c.ProduceDetail_ProductAndCustomerType == 2) ? c.ProduceDetail_ProductAndCustomerType : ((c.ProduceDetail_TotalAmountBes > 0) ? 1 : ((c.ProduceDetail_TotalAmountBed > 0) ? 3 : 1)),
                                      ProduceDetail_ProduceID = c.ProduceDetail_ProduceID,
                                      ProduceDetail_ProductAndCustomerCode = c.ProduceDetail_ProductAndCustomerCode,
                                      ProduceDetail_ProductAndCustomerID = c.ProduceDetail_ProductAndCustomerID,
                                      ProduceDetail_ProductAndCustomerName = c.ProduceDetail_ProductAndCustomerName,
                                      ProduceDetail_StoreID = c.ProduceDetail_StoreID,
                                      ProduceDetail_StoreName = c.ProduceDetail_StoreName,
                                      ProduceDetail_TotalAmountBed = c.ProduceDetail_TotalAmountBed,
                                      ProduceDetail_TotalAmountBes = c.ProduceDetail_TotalAmountBes,
                                      ProduceDetail_Unit = c.ProduceDetail_Unit,
                                      RatioSecondTofirst = c.RatioSecondTofirst,
                                      RatioThirdToSecond = c.RatioThirdToSecond,
                                      row = c.row,
                                      SelectedFinalStore = c.SelectedFinalStore,
                                      SelectedStore = c.SelectedStore,
                                      StroePr = c.StroePr,
                                      unit1 = c.unit1,
                                      unit2 = c.unit2,
                                      unit3 = c.unit3,
                                      UnitOfProductlist = c.UnitOfProductlist,
                                      visible = c.visible
                                  };
                        // The stage's items are replaced only when the result is a
                        // List<csProduceDetail>. Any other value leaves obj unchanged.
                        ls = lsC.ToList();
                        delit.obj = ls;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void op_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The double-click's first press also sets isdrag through c_MouseLeftButtonDown.
            // Setedit clears it after the dialog closes.
            Setedit(int.Parse((sender as Button).Tag.ToString()));
        }
        /// <summary>
        /// Moves the pressed button with the mouse, centred under the cursor, while isdrag is set.
        /// Positions outside the canvas are ignored so a button cannot be dragged off it.
        /// </summary>
        private void c_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves happen only between a left press and a left release on a stage.
            if (!isdrag) return;
            try
            {
                UIElement element = sender as UIElement;
                if (e.GetPosition(convProduce).X < 0 || e.GetPosition(convProduce).X > convProduce.ActualWidth || e.GetPosition(convProduce).Y < 0 || e.GetPosition(convProduce).Y > convProduce.ActualHeight)
                {
                    return;
                }


                // Example: the cursor at (400,300) over a button whose desired size is 150x40
                // gives Left 325 and Top 280. Arrows are not moved here. c_MouseUp redraws them
                // when the button is released.
                element.SetValue(Canvas.LeftProperty, e.GetPosition(convProduce).X - element.DesiredSize.Width / 2);
                element.SetValue(Canvas.TopProperty, e.GetPosition(convProduce).Y - element.DesiredSize.Height / 2);
                Vector offset = VisualTreeHelper.GetOffset(element);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void c_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Any left press on a stage starts a move, including the press that completes a
            // pending link.
            isdrag = true;
        }
        /// <summary>
        /// Shared by every stage button. It is set on a left press and cleared on a left release
        /// and after the edit dialog.
        /// </summary>
        bool isdrag = false;
        /// <summary>
        /// When a link is pending, dropping on a button makes forset the parent and sender the
        /// child, unless that link already exists. Either way the arrows are redrawn and the
        /// pending link is cleared.
        /// </summary>
        private void c_MouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The move ends first, so even a failing link attempt leaves the button where it
                // was released.
                isdrag = false;
                if (forset != null)
                {

                    // The released button becomes the child of the pending link, and forset
                    // becomes the parent.
                    csListMultiProduc listMultiProduc = ListObj.Where(w => w.CodeItem == int.Parse((sender as Button).Tag.ToString())).FirstOrDefault();
                    if (listMultiProduc != null)
                    {
                            // The duplicate check looks for the sender's tag among forset's
                            // children, which is the link about to be made.
                            csListMultiProduc.Childlist con = ListObj.Where(w => w.CodeItem == int.Parse((forset as Button).Tag.ToString())).FirstOrDefault().ChildCodeItem.Where(w => w.ChildCodeItem == int.Parse((sender as Button).Tag.ToString())).FirstOrDefault();
                            // Only the forset-to-sender direction is checked. A link the other way
                            // has its own key, for example 201200 against 200201, and is made as a
                            // separate link.
                            if (con == null)
                            {
                                // The arrow key is the parent tag followed by the child tag.
                                // SetBezierLine and delete rely on this same order.
                                connectorset(int.Parse((forset as Button).Tag.ToString() + (sender as Button).Tag.ToString()));
                                // The link is recorded on both sides: the child gains a parent
                                // record and the parent gains a child record. The delete branch of
                                // m1_Click removes both.
                                csListMultiProduc.Parentlist pl = new csListMultiProduc.Parentlist();
                                pl.PerentCodeItem = int.Parse((forset as Button).Tag.ToString());
                                ListObj.Where(w => w.CodeItem == int.Parse((sender as Button).Tag.ToString())).FirstOrDefault().ParantCodeItem.Add(pl);
                                csListMultiProduc.Childlist cl = new csListMultiProduc.Childlist();
                                cl.ChildCodeItem = int.Parse((sender as Button).Tag.ToString());
                                ListObj.Where(w => w.CodeItem == int.Parse((forset as Button).Tag.ToString())).FirstOrDefault().ChildCodeItem.Add(cl);
                                // Only the child's position is recorded here. The parent's
                                // position was last recorded when that button was released.
                                ListObj.Where(w => w.CodeItem == int.Parse((sender as Button).Tag.ToString())).FirstOrDefault().leftp = (double)((sender as Button).GetValue(Canvas.LeftProperty));
                                ListObj.Where(w => w.CodeItem == int.Parse((sender as Button).Tag.ToString())).FirstOrDefault().topp = (double)((sender as Button).GetValue(Canvas.TopProperty));
                            }
                            else
                            {
                                // After the duplicate message, the arrows are still redrawn below
                                // and the pending link is cleared.
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ConnectionBetweenTwoFormsAvailable", "اتصال بین دو فرم موجود است"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            }
                    }

                    // listMultiProduc is null when the sender has no entry, and this then throws
                    // into the catch.
                    SetBezierLine(sender as Button, ListObj.Where(w => w.CodeItem == int.Parse((sender as Button).Tag.ToString())).FirstOrDefault().ParantCodeItem, listMultiProduc.ChildCodeItem);
                }
                else
                {
                    // With no pending link, the release only redraws this stage's arrows and
                    // records its position.
                    csListMultiProduc listMultiProduc = ListObj.Where(w => w.CodeItem == int.Parse((sender as Button).Tag.ToString())).FirstOrDefault();
                    if (listMultiProduc != null)
                    {
                        // Both branches make the same call. A stage with no links is not redrawn,
                        // but its position is still stored.
                        if (listMultiProduc.ParantCodeItem.Count > 0)
                        {
                            SetBezierLine(sender as Button, listMultiProduc.ParantCodeItem, listMultiProduc.ChildCodeItem);

                        }
                        else if (listMultiProduc.ChildCodeItem.Count > 0)
                        {
                            SetBezierLine(sender as Button, listMultiProduc.ParantCodeItem, listMultiProduc.ChildCodeItem);
                        }

                        listMultiProduc.leftp = (double)((sender as Button).GetValue(Canvas.LeftProperty));
                        listMultiProduc.topp = (double)((sender as Button).GetValue(Canvas.TopProperty));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing is handed to mainWindows together with this control.
            Classes.StaticVariable.mainWindows.closeWin(this, true);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveIn();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Validation before saving. Every stage must have at least one link and at least one item.
        /// "Message.By" is added only when more than one stage is listed. The title is checked
        /// after these rules and is saved only when not blank.
        /// </summary>
        private void SaveIn()
        {
            try
            {
                // countErr becomes 1 when any stage breaks a rule. namecount and itemcount count
                // the stages that break each rule and decide the plural word.
                int countErr = 0;
                string Nameerr = "";
                string Itemerr = "";
                int namecount = 0;
                int itemcount = 0;
                foreach (csListMultiProduc item in ListObj)
                {
                    // A stage with neither children nor parents is listed by title. With an empty
                    // ListObj neither rule fires, and only the title check remains.
                    if (item.ChildCodeItem.Count == 0 && item.ParantCodeItem.Count == 0)
                    {
                        namecount++;
                        countErr = 1;
                        Nameerr = Nameerr + item.Titlemul + "\n";
                    }
                    // The items are read as List<csProduceDetail>, the type that Setedit,
                    // convProduce_Drop and AddBtnCl store.
                    if ((item.obj as List<csProduceDetail>).Count == 0)
                    {
                        itemcount++;
                        countErr = 1;
                        Itemerr = Itemerr + item.Titlemul + " \n";
                    }
                }
                string _title = "";
                // The blank-title message is built up front so it can end an error message. A
                // blank title alone does not set countErr.
                if (txtTitleFormProduce.Text.Trim() == "")
                {
                    _title = Lang.ChangLanguage("Message.ThereAreA", "عنوان وارد نشده است");
                }
                if (countErr == 1)
                {
                    // Example: two unlinked stages and one stage with no items give the plural
                    // word before the link text and none before the item text.
                    if (Nameerr != "")
                    {
                        // _ItemF is also built here because this message includes the item section
                        // when both rules fail.
                        string _NameF = namecount > 1 ? Lang.ChangLanguage("Message.By", "های") + " " : "";
                        string _ItemF = itemcount > 1 ? Lang.ChangLanguage("Message.By", "های") + " " : "";
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Nameerr + Lang.ChangLanguage("General.Formul", "فرمول") + " " + _NameF + Lang.ChangLanguage("Message.NoCorrelation", "فوق ارتباط ندارد") + " \n" + (Itemerr != "" ? "-------------------------------------------\n" + Lang.ChangLanguage("Message.AndTheFormula", "و به فرمول") + " " + _ItemF + Lang.ChangLanguage("Message.Under", "زیر") + " " + Lang.ChangLanguage("Message.ThereAreNoItems", "هیچ کالایی وارد نشده است") + " \n" + Itemerr : "") + "-------------------------------------------\n" + _title, Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    else
                    {
                        // Only item errors exist in this branch, so Itemerr is never blank here
                        // and its section is always shown.
                        string _ItemF = itemcount > 1 ? Lang.ChangLanguage("Message.By", "های") + " " : "";

                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show((Itemerr != "" ? Lang.ChangLanguage("Message.TheFormula", "به فرمول") + " " + _ItemF + Lang.ChangLanguage("Message.Under", "زیر") + " " + Lang.ChangLanguage("Message.ThereAreNoItems", "هیچ کالایی وارد نشده است") + " \n" + Itemerr : "") + "------------------------------------\n" + _title, Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    // Nothing is saved while any rule fails.
                    return;
                }
                if (txtTitleFormProduce.Text.Trim() != "")
                {
                    // The title is passed untrimmed, although the check above trims it.
                    new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce().SaveMultiProduceSub(ListObj, txtTitleFormProduce.Text);
                    // The success message is shown only if the save call returns without throwing.
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ثبت انجام گردید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);

                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DearPleaseEnterTitle", "عنوان را وارد کنید") + " \n  ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Rebuilds a saved formula. It first creates one button per stored detail, then recreates
        /// links by matching stored detail IDs. These IDs are kept in each button's Name as "b"
        /// plus the ID, while the Tag holds the new canvas code. When formcode is 3, items come
        /// from the supplied Listmulp instead of the database.
        /// </summary>
        private void fillFromPresent()
        {
            try
            {
                Gartevel_dbGartevel7 gartevel_dbGartevel7 = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as Gartevel_dbGartevel7;
                // Navigations are the stored links between stage details, read by their From and
                // To detail IDs.
                List<AccountingDataContext.MultiProduceNavigation> lsMultiProduceNavigation = gartevel_dbGartevel7.MultiProduceNavigations.Where(w => w.MultiProduceNavigation_MulProHeaderID == mulHeaderid).ToList();
                // Each stored detail becomes one stage button.
                List<AccountingDataContext.MultiProduceDetail> lsMultiProduceDetail = gartevel_dbGartevel7.MultiProduceDetails.Where(w => w.MultiProduceDetail_MulProdHeaderID == mulHeaderid).ToList();
                if (formcode != 3)
                {
                    // If no header has this ID, reading its title throws, and the catch shows the
                    // exception message with no stages added.
                    AccountingDataContext.MultiProduceHeader multiproduce_header = gartevel_dbGartevel7.MultiProduceHeaders.Where(w => w.MultiProduceHeader_ID == mulHeaderid).FirstOrDefault();
                    txtTitleFormProduce.Text = multiproduce_header.MultiProduceHeader_Title;
                    // Loads all produce headers and details into memory before joining with the
                    // lists already fetched.
                    List<AccountingDataContext.ProduceHeader> getheaderproduce = (from ph in gartevel_dbGartevel7.ProduceHeaders.ToList()
                                                                     join m in lsMultiProduceDetail on ph.ID equals m.MultiProduceDetail_ProduceHeaderID
                                                                     select ph).ToList();
                    List<AccountingDataContext.ProduceDetail> getdetailproduce = (from pd in gartevel_dbGartevel7.ProduceDetails.ToList()
                                                                     join phd in getheaderproduce on pd.ProduceDetail_HeaderID equals phd.ID
                                                                                  select pd).ToList();
                    // Stages are added in the order the details come back from the query, and each
                    // gets the next canvas tag.
                    foreach (var item in lsMultiProduceDetail)
                    {
                        // Items for one detail come from joining it to its produce header, then to
                        // that header's produce details. Null code, amounts and quantity become 0,
                        // Creditor goes to TotalAmountBed, and Debtor goes to TotalAmountBes.
                        List<csProduceDetail> clme = (from ph in getheaderproduce
                                                      join mph in lsMultiProduceDetail.Where(w => w.MultiProduceDetail_ID == item.MultiProduceDetail_ID).ToList() on ph.ID equals mph.MultiProduceDetail_ProduceHeaderID
                                                      select new
                                                      {
                                                          ph,
                                                          mph
                                                      } into a
                                                      join pd in getdetailproduce on a.ph.ID equals pd.ProduceDetail_HeaderID
                                                      select new csProduceDetail()
                                                      {
                                                          ProduceDetail_ProductAndCustomerCode = pd.ProduceDetail_Code ?? 0,
                                                          ProduceDetail_TotalAmountBed = pd.ProduceDetail_Creditor ?? 0,
                                                          ProduceDetail_TotalAmountBes = pd.ProduceDetail_Debtor ?? 0,
                                                          ProduceDetail_Count = decimal.Parse((pd.ProduceDetail_QTY ?? 0).ToString()),
                                                          ProduceDetail_ProductAndCustomerType = pd.ProduceDetail_Type,
                                                          ProduceDetail_StoreID = pd.ProduceDetail_StoreID
                                                      }).ToList();
                        // Passing the stored detail ID lets AddBtnCl put it in the button's Name
                        // for the link pass below.
                        AddBtnCl(item.MultiProduceDetail_Title, (double)item.MultiProduceDetail_Left, (double)item.MultiProduceDetail_Top, item.MultiProduceDetail_ID, clme);
                    }
                    // connectorset appends a Path and a Polygon inside this loop. They come after
                    // the buttons and fail the Button test, so the growing Count only adds skipped
                    // steps.
                    for (int i = 0; i < convProduce.Children.Count; i++)
                    {
                        if (convProduce.Children[i] is Button)
                        {

                            // Name.Substring(1) strips the "b" prefix set in AddBtnCl to get back
                            // the stored detail ID.
                            int Tag = int.Parse((convProduce.Children[i] as Button).Name.Substring(1));
                            // Each stored navigation from this detail is matched to the button
                            // whose Name holds its To ID.
                            List<AccountingDataContext.MultiProduceNavigation> list = lsMultiProduceNavigation.Where(w => w.MultiProduceNavigation_FromMulProDetailID == Tag).ToList();
                            foreach (AccountingDataContext.MultiProduceNavigation item in list)
                            {
                                for (int k = 0; k < convProduce.Children.Count; k++)
                                {
                                    if (convProduce.Children[k] is Button)
                                    {
                                        int Tag2 = int.Parse((convProduce.Children[k] as Button).Name.Substring(1));

                                        // Example: details 17 and 18 loaded as tags 200 and 201,
                                        // with a navigation from 17 to 18, give buttons named b17
                                        // and b18 and an arrow keyed 200201.
                                        if (item.MultiProduceNavigation_ToMulProDetsailID == Tag2)
                                        {
                                            // The arrow is keyed by the new canvas tags, not the
                                            // stored IDs, so later moves and deletes can find it.
                                            connectorset(int.Parse((convProduce.Children[i] as Button).Tag.ToString() + (convProduce.Children[k] as Button).Tag.ToString()));
                                            csListMultiProduc.Childlist cl = new csListMultiProduc.Childlist();
                                            cl.ChildCodeItem = int.Parse((convProduce.Children[k] as Button).Tag.ToString());
                                            csListMultiProduc.Parentlist pl = new csListMultiProduc.Parentlist();
                                            pl.PerentCodeItem = int.Parse((convProduce.Children[i] as Button).Tag.ToString());
                                            // Both sides are recorded, as c_MouseUp does for a
                                            // link made by hand.
                                            ListObj.Where(w => w.CodeItem == int.Parse((convProduce.Children[i] as Button).Tag.ToString())).FirstOrDefault().ChildCodeItem.Add(cl);
                                            ListObj.Where(w => w.CodeItem == int.Parse((convProduce.Children[k] as Button).Tag.ToString())).FirstOrDefault().ParantCodeItem.Add(pl);


                                            // The parent button is passed as the source, so
                                            // SetBezierLine's child branch places the new arrow
                                            // using the parent's ChildCodeItem.
                                            SetBezierLine(convProduce.Children[i] as Button, ListObj.Where(w => w.CodeItem == int.Parse((convProduce.Children[k] as Button).Tag.ToString())).FirstOrDefault().ParantCodeItem, ListObj.Where(w => w.CodeItem == int.Parse((convProduce.Children[i] as Button).Tag.ToString())).FirstOrDefault().ChildCodeItem);
                                        }
                                    }
                                }
                            }

                        }

                    }
                }
                else if (formcode == 3)
                {
                    // This branch does not load the stored title. The third constructor, the only
                    // one that sets formcode, hides the title controls.
                    foreach (var item in lsMultiProduceDetail)
                    {
                        // w_csListMultiProduc is matched on the stored detail ID. If none matches,
                        // it is null and loading stops in the catch.
                        var w_csListMultiProduc = Listmulp.Where(w => w.CodeItem == item.MultiProduceDetail_ID).FirstOrDefault();
                        // The stage takes the caller's list object itself as its items until
                        // Setedit replaces it.
                        AddBtnCl(item.MultiProduceDetail_Title, (double)item.MultiProduceDetail_Left, (double)item.MultiProduceDetail_Top, item.MultiProduceDetail_ID, w_csListMultiProduc.obj as List<csProduceDetail>);
                    }
                    // The link pass is the same as in the database branch.
                    for (int i = 0; i < convProduce.Children.Count; i++)
                    {
                        if (convProduce.Children[i] is Button)
                        {

                            int Tag = int.Parse((convProduce.Children[i] as Button).Name.Substring(1));
                            List<AccountingDataContext.MultiProduceNavigation> list = lsMultiProduceNavigation.Where(w => w.MultiProduceNavigation_FromMulProDetailID == Tag).ToList();
                            foreach (AccountingDataContext.MultiProduceNavigation item in list)
                            {
                                for (int k = 0; k < convProduce.Children.Count; k++)
                                {
                                    if (convProduce.Children[k] is Button)
                                    {
                                        int Tag2 = int.Parse((convProduce.Children[k] as Button).Name.Substring(1));

                                        if (item.MultiProduceNavigation_ToMulProDetsailID == Tag2)
                                        {
                                            connectorset(int.Parse((convProduce.Children[i] as Button).Tag.ToString() + (convProduce.Children[k] as Button).Tag.ToString()));
                                            csListMultiProduc.Childlist cl = new csListMultiProduc.Childlist();
                                            cl.ChildCodeItem = int.Parse((convProduce.Children[k] as Button).Tag.ToString());
                                            csListMultiProduc.Parentlist pl = new csListMultiProduc.Parentlist();
                                            pl.PerentCodeItem = int.Parse((convProduce.Children[i] as Button).Tag.ToString());
                                            ListObj.Where(w => w.CodeItem == int.Parse((convProduce.Children[i] as Button).Tag.ToString())).FirstOrDefault().ChildCodeItem.Add(cl);
                                            ListObj.Where(w => w.CodeItem == int.Parse((convProduce.Children[k] as Button).Tag.ToString())).FirstOrDefault().ParantCodeItem.Add(pl);
                                            SetBezierLine(convProduce.Children[i] as Button, ListObj.Where(w => w.CodeItem == int.Parse((convProduce.Children[k] as Button).Tag.ToString())).FirstOrDefault().ParantCodeItem, ListObj.Where(w => w.CodeItem == int.Parse((convProduce.Children[i] as Button).Tag.ToString())).FirstOrDefault().ChildCodeItem);
                                        }
                                    }
                                }
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown as a plain message box, unlike the shared handler used
                // elsewhere. Stages and arrows added before the failure stay on the canvas.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds a stored stage at its saved position. The button gets a fresh canvas tag, and its
        /// Name is "b" plus the stored ID, which fillFromPresent uses to restore links. The data
        /// entry takes the supplied item list as-is.
        /// </summary>
        private void AddBtnCl(string _Title, double _left, double _top, int _Code, List<csProduceDetail> _lsContent)
        {
            try
            {
            Button btnnew = new Button();
            // The Tag is a fresh canvas code, unrelated to the stored ID in _Code.
            btnnew.Tag = countbutton;
            btnnew.Width = 150;
            btnnew.Height = 40;
            btnnew.Content = _Title;
            // A Name must be a valid identifier, so the ID is prefixed with a letter.
            btnnew.Name = "b" + _Code;
            // countnam advances even though the title comes from _Title, so dropped stages keep
            // numbering after the loaded ones.
            countnam++;
            btnnew.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(c_MouseLeftButtonDown);
            btnnew.PreviewMouseMove += new MouseEventHandler(c_MouseMove);
            btnnew.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(c_MouseUp);
            btnnew.MouseDoubleClick += new MouseButtonEventHandler(op_MouseDoubleClick);
            btnnew.MouseRightButtonUp += new MouseButtonEventHandler(op_MouseRightButtonUp);
            UIElement draggableChild = btnNew.InputHitTest(new Point(10, 10)) as UIElement;
            convProduce.Children.Add(btnnew);
            csListMultiProduc ppp = new csListMultiProduc();
            ppp.obj = new List<csProduceDetail>();
            // The supplied list replaces the empty one created just above.
            ppp.obj = _lsContent;
            // leftp and topp take the stored values, which match the button position set below.
            ppp.Titlemul = _Title;
            ppp.leftp = _left;
            ppp.topp = _top;
            ppp.CodeItem = countbutton;
            // The link lists start empty. fillFromPresent fills them after all stages exist.
            ppp.ChildCodeItem = new List<csListMultiProduc.Childlist>();
            ppp.ParantCodeItem = new List<csListMultiProduc.Parentlist>();
            ListObj.Add(ppp);

            // The stored position is used as it is, not centred under the cursor as in
            // convProduce_Drop.
            btnnew.SetValue(Canvas.LeftProperty, _left);
            btnnew.SetValue(Canvas.TopProperty, _top);
            Vector offset = VisualTreeHelper.GetOffset(btnnew);
            // The counter advances only after the button and entry both carry the current value.
            countbutton++;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
