/*
 * Attaches handlers to the loaded event, key presses, clicks, text input, selection and tile-state
 * events of the commodity definition control and its child controls. It only subscribes: the
 * handlers themselves are methods of the other parts of this partial class. Most fields share one
 * of two keyboard handlers: one for combo boxes and one for text boxes, check boxes and radio
 * buttons. A few fields get their own key or focus handlers, and numeric fields also get a
 * text-input filter.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    public partial class Commodity : UserControl
    {
        /// <summary>
        /// Each += adds a new subscription and nothing here removes any, so calling this method a
        /// second time would attach every handler again and each event would then run its handler
        /// twice.
        /// </summary>
        private void ConnectEvents()
        {
            // PreviewKeyDown is a tunnelling event, so for a key pressed in any child this
            // control-level handler runs before the child's own PreviewKeyDown handlers; if it
            // marks the event handled, the child handlers attached below do not run.
            Loaded += ucCommodity_Loaded;
            PreviewKeyDown += ucCommodity_PreviewKeyDown;

            // The handler names do not always match the button names: the save-new button is
            // handled by btnNewCommodity_Click, so trace a button by the method on the right-hand
            // side.
            btnSaveNewCommodity.Click += btnNewCommodity_Click;
            btnEditCommodity.Click += btnEditCommodity_Click_1;
            btnEditCommodityNext.Click += btnEditCommodityNext_Click_1;
            btnSaveCommodity.Click += btnSaveCommodity_Click_1;
            btnDeleteCommodity.Click += btnDeleteCommodity_Click_1;
            btnClose.Click += btnClose_Click;
            btnAttachFile.Click += btnAttachFile_Click;

            radTileViewMain.TilesStateChanged += radTileViewMain_TilesStateChanged;

            cmbGroupNew.DropDownClosed += cmbGroupNew_DropDownClosed;
            // cmbnext_PreviewKeyDown is shared by most combo boxes, so any change to it alters
            // keyboard navigation for all of them at once.
            cmbGroupNew.PreviewKeyDown += cmbnext_PreviewKeyDown;

            // The code box uses its own text filter instead of OnlyInputNumeric, and its LostFocus
            // handler runs when the user leaves the field.
            txtCodeCommodity.PreviewTextInput += txtCodeCommodity_PreviewTextInput;
            txtCodeCommodity.LostFocus += txtCodeCommodity_LostFocus;
            txtCodeCommodity.PreviewKeyDown += nextprev_PreviewKeyDown;

            chkAuto.PreviewKeyDown += nextprev_PreviewKeyDown;
            // Both Checked and Unchecked are wired, so each state change of the check box runs a
            // handler, including changes made by setting IsChecked from code.
            chkAuto.Checked += chkAuto_Checked;
            chkAuto.Unchecked += chkAuto_Unchecked;

            cmbParentCodeCommodity.PreviewKeyDown += cmbnext_PreviewKeyDown;
            // SelectionChanged also fires when the selection is set from code, while
            // DropDownClosed fires only when the list popup closes, so the two handlers cover
            // different moments.
            cmbParentCodeCommodity.SelectionChanged += cmbParentCodeCommodity_SelectionChanged;
            cmbParentCodeCommodity.DropDownClosed += cmbParentCodeCommodity_DropDownClosed;
            cmbParentCodeCommodity.DropDownOpened += cmbParentCodeCommodity_DropDownOpened_1;

            btnSearchProduct.Click += btnSearchProduct_Click;

            txtSerialCommodity.PreviewKeyDown += nextprev_PreviewKeyDown;
            lblNameCommodity.PreviewKeyDown += nextprev_PreviewKeyDown;

            txtNameCommodity.PreviewKeyDown += txtNameCommodity_PreviewKeyDown;
            txtNameCommodity.LostFocus += txtNameCommodity_LostFocus;

            // All three unit combo boxes share ChangUnit for SelectionChanged, so that handler
            // runs whichever unit is changed.
            cmbUnitOne.SelectionChanged += ChangUnit;
            cmbUnitOne.DropDownClosed += cmbUnitOne_DropDownClosed;
            cmbUnitOne.PreviewKeyDown += cmbUnitOne_PreviewKeyDown;

            cmbUnitTwo.PreviewKeyDown += cmbnext_PreviewKeyDown;
            cmbUnitTwo.SelectionChanged += ChangUnit;

            txtUnit2.PreviewKeyDown += nextprev_PreviewKeyDown;
            // PreviewTextInput runs before the typed text reaches the box, which lets
            // OnlyInputNumeric stop characters by marking the event handled; the same filter is
            // reused on every numeric field below.
            txtUnit2.PreviewTextInput += OnlyInputNumeric;

            cmbUnitThree.PreviewKeyDown += cmbnext_PreviewKeyDown;
            cmbUnitThree.SelectionChanged += ChangUnit;

            txtUnit3.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtUnit3.PreviewTextInput += OnlyInputNumeric;

            cmbDefaulUnit.PreviewKeyDown += cmbnext_PreviewKeyDown;
            cmbDefaulUnit.DropDownOpened += cmbDefaulUnit_DropDownOpened_1;

            cmbTypeCommodity.PreviewKeyDown += cmbnext_PreviewKeyDown;

            ((UIElement)txtFiSale).PreviewKeyDown += nextprev_PreviewKeyDown;

            btnService.Click += btnService_Click;
            btnServiceCount.Click += btnServiceCount_Click;
            btnDiscount.Click += btnDiscount_Click;
            btnDues.Click += btnDues_Click;
            btnTax.Click += btnTax_Click;

            txtNameSummery.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtNameLatin.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtMark.PreviewKeyDown += nextprev_PreviewKeyDown;

            txtTax.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtTax.PreviewTextInput += OnlyInputNumeric;

            txtAvarez.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtAvarez.PreviewTextInput += OnlyInputNumeric;

            txtVisitor.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtVisitor.PreviewTextInput += OnlyInputNumeric;

            ((UIElement)txtFirstCount).PreviewKeyDown += nextprev_PreviewKeyDown;
            ((UIElement)txtFirstCount).KeyUp += txtFirstCount_KeyUp;

            ((UIElement)txtFeeBuy).PreviewKeyDown += nextprev_PreviewKeyDown;

            // The description box shares its key handler with txtDescriptionInformation further
            // down.
            txtDescription.PreviewKeyDown += txtDescriptionInformation_PreviewKeyDown;

            btnAddImage.Click += btnAddImage_Click;

            grdFeeSaleProduct.PreviewKeyDown += grdFeeSaleProduct_PreviewKeyDown;

            txtSerial.PreviewKeyDown += nextprev_PreviewKeyDown;
            btnAddSerial.Click += btnAddSerial_Click_1;

            txtPerBuy.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtPerBuy.PreviewTextInput += OnlyInputNumeric;

            cmbPerBuy.PreviewKeyDown += cmbnext_PreviewKeyDown;

            ((UIElement)txtPerAmount).PreviewKeyDown += nextprev_PreviewKeyDown;

            rdbRial.PreviewKeyDown += nextprev_PreviewKeyDown;
            // Both states of each price-mode radio button are wired, so when the mode changes, the
            // Checked handler of one button and the Unchecked handler of another can both run.
            rdbRial.Checked += rdbRial_Checked;
            rdbRial.Unchecked += rdbRial_Unchecked;

            txtPerPersent.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtPerPersent.PreviewTextInput += OnlyInputNumeric;

            rdbPercent.PreviewKeyDown += nextprev_PreviewKeyDown;
            rdbPercent.Unchecked += rdbPercent_Unchecked;
            rdbPercent.Checked += rdbPercent_Checked;

            txtAshantyun.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtAshantyun.PreviewTextInput += OnlyInputNumeric;

            cmbProduct.PreviewKeyDown += cmbnext_PreviewKeyDown;
            cmbProduct.DropDownClosed += cmbProduct_DropDownClosed_1;

            rdbAshantyun.PreviewKeyDown += nextprev_PreviewKeyDown;
            rdbAshantyun.Checked += rdbAshantyun_Checked;
            rdbAshantyun.Unchecked += rdbAshantyun_Unchecked;

            btnPerAdd.Click += btnPerAdd_Click_1;

            radTileViewItemInformation.TileStateChanged += radTileViewItemInformation_TileStateChanged_1;

            txtGuaranteeInformation.PreviewKeyDown += nextprev_PreviewKeyDown;
            // The guarantee field uses OnlyInputint, a different filter from OnlyInputNumeric,
            // which the other numeric fields use.
            txtGuaranteeInformation.PreviewTextInput += OnlyInputint;

            txtExpire.PreviewKeyDown += nextprev_PreviewKeyDown;

            txtMinPointInformation.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtMinPointInformation.PreviewTextInput += OnlyInputNumeric;

            txtMaxPointInformation.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtMaxPointInformation.PreviewTextInput += OnlyInputNumeric;

            txtMinTemperature.PreviewKeyDown += nextprev_PreviewKeyDown;

            txtMaxemperature.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtMaxemperature.PreviewTextInput += OnlyInputNumeric;

            cmbPerSee.PreviewKeyDown += cmbnext_PreviewKeyDown;

            txtDescriptionInformation.PreviewKeyDown += txtDescriptionInformation_PreviewKeyDown;

            txtSizeProduct.PreviewKeyDown += txtSizeProduct_PreviewKeyDown;
            txtSizeProduct.PreviewTextInput += OnlyInputNumeric;

            // The packing check box gets state handlers only and no key handler.
            chkProductPacking.Checked += chkProductPacking_Checked;
            chkProductPacking.Unchecked += chkProductPacking_Unchecked;

            btnReplaceName.Click += btnReplaceName_Click_1;

            ((FrameworkElement)splbtnPrint).Loaded += splbtnPrint_Loaded_1;
            ((Microsoft.Windows.Controls.DropDownButton)splbtnPrint).Click += splbtnPrint_Click_1;

            // CellEditEnding fires before the edited cell value is committed or cancelled, paired
            // with BeginningEdit when editing starts.
            grdAttribute.BeginningEdit += grdAttribute_BeginningEdit_1;
            grdAttribute.CellEditEnding += grdAttribute_CellEditEnding_1;

            PhotosListBox.MouseDoubleClick += OnPhotoClick;
            // The context menu is checked for null because a list box need not have one; if no
            // menu is set when this runs, no menu item gets a handler.
            if (PhotosListBox.ContextMenu != null)
            {
                // OfType skips separators and any other non-MenuItem entries, and Items holds only
                // top-level entries, so submenu items are not wired; every top-level item shares
                // editPhoto, which must use its sender to tell the items apart.
                foreach (MenuItem item in PhotosListBox.ContextMenu.Items.OfType<MenuItem>())
                    item.Click += editPhoto;
            }

            btnDeleteImage.Click += btnDeleteImage_Click;
            btnSelectImage.Click += btnSelectImage_Click;

            // The combination tile gets its own state handler, separate from the information tile
            // above.
            radTileViewItemCombination.TileStateChanged += radTileViewItemCombination_TileStateChanged_1;

            cmbAttValue1.PreviewKeyDown += cmbnext_PreviewKeyDown;
            cmbAttValue2.PreviewKeyDown += cmbnext_PreviewKeyDown;
            cmbAttValue3.PreviewKeyDown += cmbnext_PreviewKeyDown;

            ((UIElement)txtBasePrice).PreviewKeyDown += txtBasePrice_PreviewKeyDown;

            ((UIElement)txtPercentDiscount).PreviewKeyDown += txtPercentDiscount_PreviewKeyDown;
            ((UIElement)txtPercentDiscount).LostFocus += txtPercentDiscount_LostFocus;

            ((UIElement)txtPriceDiscount).PreviewKeyDown += txtPriceDiscount_PreviewKeyDown;
            ((UIElement)txtPriceDiscount).LostFocus += txtPriceDiscount_LostFocus;

            ((UIElement)txtLastPrice).PreviewKeyDown += txtLastPrice_PreviewKeyDown;

            // The combination save button is handled apart from the main commodity save buttons.
            btnSaveCombination.Click += btnSaveCombination_Click;

            // Model, design and producer combo boxes each have their own close and key handlers
            // rather than the shared cmbnext_PreviewKeyDown.
            cmbModel.DropDownClosed += cmbModel_DropDownClosed;
            cmbModel.PreviewKeyDown += cmbModel_PreviewKeyDown;

            cmbDesign.DropDownClosed += cmbDesign_DropDownClosed;
            cmbDesign.PreviewKeyDown += cmbDesign_PreviewKeyDown;

            cmbProduce.DropDownClosed += cmbProduce_DropDownClosed;
            cmbProduce.PreviewKeyDown += cmbProduce_PreviewKeyDown;

            MenuDelete.Click += MenuDelete_Click_1;

            // All ten attribute text boxes share nextprev_PreviewKeyDown and have no text filter.
            txtAtribute1.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtAtribute2.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtAtribute3.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtAtribute4.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtAtribute5.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtAtribute6.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtAtribute7.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtAtribute8.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtAtribute9.PreviewKeyDown += nextprev_PreviewKeyDown;
            txtAtribute10.PreviewKeyDown += nextprev_PreviewKeyDown;
        }
    }
}
