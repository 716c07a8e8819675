/*
 * A modal editor that adds or changes one USB device mask in a caller-supplied
 * CplUsbDeviceMaskColl, or one reserved-port entry when the list type is ReservedPortList. The
 * constructors record the collection, the list type and an optional entry index, and in
 * reserved-port mode hide the class, subclass and protocol fields. The Load handler sets the
 * window title, fills the preset combo box, and then either loads the existing entry into the text
 * boxes or selects the first preset. Choosing a preset clears the boxes and writes preset values,
 * with a name made unique against the collection. OK runs validateInput, parses the hex text into
 * a new or existing mask, adds a new mask to the collection, and closes the dialog with
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using CPLink3ControlLib;

namespace CPLink3Config
{
    /// <summary>
    /// Two modes share this form: adding, where m_bModifyExistingEntry stays false and OK appends a
    /// new mask, and editing, where the index given to the second constructor selects the entry
    /// that OK writes to.
    /// </summary>
    public class UsbDeviceMaskEditor : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;

        // variables
        private bool m_bModifyExistingEntry = false;
        /// <summary>
        /// Stays -1 when the add constructor is used; it is only read when m_bModifyExistingEntry
        /// is true.
        /// </summary>
        private int m_idxEntryToModify = -1;
        /// <summary>
        /// Set only by the constructors, and only for ReservedPortList; it picks the preset enum
        /// and name table, and makes OK store zero for class, subclass and protocol.
        /// </summary>
        private bool m_reservedPorts;

        // objects passed to constructor
        private CplUsbDeviceMaskColl m_devMaskListToEdit;
        /// <summary>
        /// Checked against the known list types in the Load handler; any value not listed there
        /// makes Load throw.
        /// </summary>
        private EUsbDeviceMaskCollType m_devMaskListType;

        private System.Windows.Forms.GroupBox gb_USBDevice;
        private System.Windows.Forms.Label l_devMaskVID;
        private System.Windows.Forms.Label l_devMaskClass;
        private System.Windows.Forms.Label l_devMaskPID;
        private System.Windows.Forms.Label l_devMaskSubClass;
        public System.Windows.Forms.TextBox txt_devMaskProtocol;
        private System.Windows.Forms.Label l_devMaskProtocol;
        public System.Windows.Forms.TextBox txt_devMaskSubClass;
        public System.Windows.Forms.TextBox txt_devMaskVID;
        public System.Windows.Forms.TextBox txt_devMaskClass;
        public System.Windows.Forms.TextBox txt_devMaskPID;
        private System.Windows.Forms.Label l_Presets;
        private System.Windows.Forms.ComboBox cb_DeviceMaskPresets;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Button bt_OK;
        public System.Windows.Forms.TextBox txt_devMaskName;
        private System.Windows.Forms.Label l_devMaskName;

        // constructors:

        internal UsbDeviceMaskEditor(CplUsbDeviceMaskColl devMaskListToEdit, EUsbDeviceMaskCollType ListType)
        {

            // initializations:
            m_devMaskListToEdit = devMaskListToEdit;
            m_devMaskListType = ListType;

            // class initialization code:
            InitializeComponent();

            #region non-class init ;
            //--------------------------------------------------------------------------------
            // add items which depend on condition, etc.
            //--------------------------------------------------------------------------------


            switch (ListType)
            {
                // ReservedPortList is the only type that changes the layout; other types keep
                // every field visible. The hide call has to come after InitializeComponent,
                // because the controls it touches are created there.
                case EUsbDeviceMaskCollType.ReservedPortList:
                    m_reservedPorts = true;
                    HideComponentsForReservedPortsDialog();
                    break;
            } // end of switch


            #endregion

        } // end overloaded constructor

        //-------------------------------------------------------------------------------------------------

        internal UsbDeviceMaskEditor(CplUsbDeviceMaskColl devMaskListToEdit, EUsbDeviceMaskCollType ListType, int idxEntryToModify)
        {
            // initializations:
            m_devMaskListToEdit = devMaskListToEdit;
            m_devMaskListType = ListType;
            // The index is not range-checked here. The Load handler and bt_OK_Click pass it to the
            // collection indexer, so it must name an existing entry before the form is shown.
            m_idxEntryToModify = idxEntryToModify;
            m_bModifyExistingEntry = true;

            // class initialization code:
            InitializeComponent();

            #region non-class init

            // Same reserved-port handling as the add constructor; it also follows
            // InitializeComponent for the same reason.
            switch (ListType)
            {
                case EUsbDeviceMaskCollType.ReservedPortList:
                    m_reservedPorts = true;
                    HideComponentsForReservedPortsDialog();
                    break;
            } // end of switch


            #endregion
        } // end of overloaded constructor


        //-------------------------------------------------------------------------------------------------

        private void UsbDeviceMaskEditor_Load(object sender, System.EventArgs e)
        {

            // Overwrites the designer default title "USB Device Mask Settings" with one that names
            // the list being edited.
            switch (m_devMaskListType)
            {
                case EUsbDeviceMaskCollType.BlackList:
                    this.Text = "USB Device Blacklist Entry";
                    break;
                case EUsbDeviceMaskCollType.UseLocalList:
                    this.Text = "USB Device Use Local List Entry";
                    break;
                case EUsbDeviceMaskCollType.WhiteList:
                    this.Text = "USB Device WhiteList Entry";
                    break;
                case EUsbDeviceMaskCollType.ReservedPortList:
                    this.Text = "Reserved Ports Entry";
                    break;
                default:
                    // Reached for any enum value without a case above, so a new list type added to
                    // EUsbDeviceMaskCollType needs its own title here or the dialog fails on load.
                    throw new ArgumentOutOfRangeException("m_devMaskListType");
            }

            // The combo items follow the order that Enum.GetValues returns, which is sorted by
            // underlying value. The preset handler later casts SelectedIndex back to the enum, so
            // each preset enum must run 0, 1, 2… with no gaps for the index and the code to line
            // up.
            if (m_reservedPorts)
            {
                // adjust the presets lists to correspond to designated mask presets
                foreach (EUsbReservedPortsPreset presetCode in Enum.GetValues(typeof(EUsbReservedPortsPreset)))
                {
                    cb_DeviceMaskPresets.Items.Add(GetPresetNameFromCode(presetCode));
                }
            }
            else
            {
                // adjust the presets lists to correspond to designated mask presets
                foreach (EUsbDeviceMaskPreset presetCode in Enum.GetValues(typeof(EUsbDeviceMaskPreset)))
                {
                    cb_DeviceMaskPresets.Items.Add(GetPresetNameFromCode(presetCode));
                }
            }

                // Editing mode fills the boxes directly and never sets a combo index, so the
                // preset handler does not run and cannot clear these values until the user picks a
                // preset.
                if (m_bModifyExistingEntry)
            {
                // fill text boxes with data from existing entry:
                txt_devMaskName.Text       = m_devMaskListToEdit[m_idxEntryToModify].Name.ToString();
                // Stored IDs are shown as four lowercase hex digits with a 0x prefix, for example
                // ProductId 0x9500 as "0x9500" and VendorId 0x978 as "0x0978"; bt_OK_Click strips
                // the prefix again before parsing.
                txt_devMaskPID.Text        = string.Format("0x{0:x4}", m_devMaskListToEdit[m_idxEntryToModify].ProductId);
                txt_devMaskVID.Text        = string.Format("0x{0:x4}", m_devMaskListToEdit[m_idxEntryToModify].VendorId);
                if (!m_reservedPorts)
                {
                    // Interface codes use two digits, so class 3 appears as "0x03". These boxes
                    // are hidden and left empty in reserved-port mode.
                    txt_devMaskClass.Text      = string.Format("0x{0:x2}", m_devMaskListToEdit[m_idxEntryToModify].InterfaceClass);
                    txt_devMaskSubClass.Text   = string.Format("0x{0:x2}", m_devMaskListToEdit[m_idxEntryToModify].InterfaceSubClass);
                    txt_devMaskProtocol.Text   = string.Format("0x{0:x2}", m_devMaskListToEdit[m_idxEntryToModify].InterfaceProtocol);
                    // Focus moves to the vendor ID box only for ordinary masks; in reserved-port
                    // mode no control is selected here.
                    txt_devMaskVID.Select(); // highlight vendor ID text box
                }
            }
            else
            {
                // select preset for new mask creation:
                cb_DeviceMaskPresets.SelectedIndex = 0;
                // The SelectedIndex assignment just above fires
                // cb_DeviceMaskPresets_SelectedIndexChanged, which clears every box and applies
                // preset 0, so a new entry starts from that preset's values rather than from blank
                // designer text.
                cb_DeviceMaskPresets.Select(); // highlight preset box
            }
        } // end of UsbDeviceMaskEditor_Load


        //-------------------------------------------------------------------------------------------------

        private void bt_Cancel_Click(object sender, System.EventArgs e)
        {
            // The designer also gives bt_Cancel DialogResult.Cancel and makes it the form's
            // CancelButton, so both a click and the Escape key close the dialog without touching
            // the collection.
            this.DialogResult = DialogResult.Cancel;
        } // end of bt_Cancel_Click

        //-------------------------------------------------------------------------------------------------

        private void bt_OK_Click(object sender, System.EventArgs e)
        {
            // When validation fails, DialogResult is not set and bt_OK has no DialogResult of its
            // own, so the dialog stays open with the bad fields shown in red.
            if (validateInput())
            {
                // input valid, we're ready to go
                // take all text box entries and put them in the configuration structure

                CplUsbDeviceMask theMask = null;

                // Both branches leave theMask pointing at the object that the assignments below
                // write to. Only the new-entry branch needs the Add call at the end.
                if (!m_bModifyExistingEntry)
                {
                    // adding a new entry. 
                    // create a new mask
                    theMask = new CplUsbDeviceMaskClass();
                }
                else
                {
                    // modifying an existing mask. grab it out of the existing mask collection
                    theMask = m_devMaskListToEdit[m_idxEntryToModify];
                }


                // set all mask parameters
                theMask.Name = txt_devMaskName.Text;

                // VID: default to zero (i.e. don't use it in filtering) if null string
                if (txt_devMaskVID.Text.Trim().Length == 0)
                {
                    // Whitespace-only text also counts as empty here, because of the Trim above.
                    theMask.VendorId = 0;
                }
                else
                {
                    // Parsing cannot fail at this point, because validateInput already ran
                    // TryParse on the same stripped text. For example, "0x978" becomes "978",
                    // which gives 2424.
                    theMask.VendorId = UInt16.Parse(RemoveLeadingHexSpecifier(txt_devMaskVID.Text), System.Globalization.NumberStyles.HexNumber);
                }

                // Product ID: default to zero (i.e. don't use it in filtering) if null string
                if (txt_devMaskPID.Text.Trim().Length == 0)
                {
                    theMask.ProductId = 0;
                }
                else
                {
                    theMask.ProductId = UInt16.Parse(RemoveLeadingHexSpecifier(txt_devMaskPID.Text), System.Globalization.NumberStyles.HexNumber);
                }

                // ReservedPorts doesnt need device level codes (class subclass protocol)
                // Class: default to zero (i.e. don't use it in filtering) if null string
                if (txt_devMaskClass.Text.Trim().Length == 0 || m_reservedPorts)
                {
                    // In reserved-port mode any text in the hidden box is ignored and zero is
                    // stored.
                    theMask.InterfaceClass = 0;
                }
                else
                {
                    theMask.InterfaceClass = Byte.Parse(RemoveLeadingHexSpecifier(txt_devMaskClass.Text), System.Globalization.NumberStyles.HexNumber);
                }

                // Subclass: default to zero (i.e. don't use it in filtering) if null string
                if (txt_devMaskSubClass.Text.Trim().Length == 0 || m_reservedPorts)
                {
                    theMask.InterfaceSubClass = 0;
                }
                else
                {
                    theMask.InterfaceSubClass = Byte.Parse(RemoveLeadingHexSpecifier(txt_devMaskSubClass.Text), System.Globalization.NumberStyles.HexNumber);
                }

                // Protocol: default to zero (i.e. don't use it in filtering) if null string
                if (txt_devMaskProtocol.Text.Trim().Length == 0 || m_reservedPorts)
                {
                    theMask.InterfaceProtocol = 0;
                }
                else
                {
                    theMask.InterfaceProtocol = Byte.Parse(RemoveLeadingHexSpecifier(txt_devMaskProtocol.Text), System.Globalization.NumberStyles.HexNumber);
                }

                // Done after every field is set, so the collection only ever receives a fully
                // filled mask from this dialog.
                if (!m_bModifyExistingEntry)
                {
                    // adding a new entry. 
                    // Add mask to the collection
                    m_devMaskListToEdit.Add(theMask);
                }

                // Setting DialogResult closes the modal form; the caller reads OK to know the
                // collection changed.
                this.DialogResult = DialogResult.OK;
            }

        }  // end of bt_OK_Click

        //-------------------------------------------------------------------------------------------------

        private string RemoveLeadingHexSpecifier(string s)
        {
            string returnString = s;

            // The match ignores case through ToUpper, so both "0x1F" and "0X1F" lose the prefix.
            // Only the raw start of the string is checked, and leading spaces are not skipped.
            if (returnString.ToUpper().StartsWith("0X"))
            {
                // Only the first two characters are removed, so "0x" alone becomes an empty
                // string, which TryParse then rejects.
                returnString = returnString.Remove(0, 2);
            }

            return returnString;
        }

        //-------------------------------------------------------------------------------------------------

        private Boolean validateInput()
        {
            bool returnValue = true;

            // do we have a name?
            if (txt_devMaskName.Text.Trim().Length == 0)
            {
                // An empty name stops validation at once, so the hex fields are not checked or
                // recoloured until a name is given.
                MessageBox.Show("Please enter a name.", "CP-Link 3 Usb Device Mask", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // hex value OK for VID?
            if (txt_devMaskVID.Text.Trim().Length != 0)
            {
                string str = RemoveLeadingHexSpecifier(txt_devMaskVID.Text);
                UInt16 result;

                // HexNumber takes digits without a prefix and allows surrounding whitespace.
                // Values above 0xFFFF, such as "10000", fail as overflow and are marked red like
                // bad characters.
                if (!UInt16.TryParse(str, System.Globalization.NumberStyles.HexNumber, null, out result))
                {
                    // not parsed successfully
                    txt_devMaskVID.ForeColor = Color.Red;
                    // The method records the failure and carries on, so every bad field turns red
                    // in one pass instead of only the first one.
                    returnValue = false;
                }
                else
                {
                    // A field that now parses is reset to black, which clears the red from an
                    // earlier failed attempt.
                    txt_devMaskVID.ForeColor = Color.Black;
                }
            }

            // hex value OK for PID?
            if (txt_devMaskPID.Text.Trim().Length != 0)
            {
                string str = RemoveLeadingHexSpecifier(txt_devMaskPID.Text);
                UInt16 result;

                if (!UInt16.TryParse(str, System.Globalization.NumberStyles.HexNumber, null, out result))
                {
                    // not parsed successfully
                    txt_devMaskPID.ForeColor = Color.Red;
                    returnValue = false;
                }
                else
                {
                    txt_devMaskPID.ForeColor = Color.Black;
                }
            }

            // hex value OK for class?
            if (txt_devMaskClass.Text.Trim().Length != 0)
            {
                string str = RemoveLeadingHexSpecifier(txt_devMaskClass.Text);
                Byte result;

                // Interface codes must fit in a byte, so "FF" passes and "100" fails.
                if (!Byte.TryParse(str, System.Globalization.NumberStyles.HexNumber, null, out result))
                {
                    // not parsed successfully
                    txt_devMaskClass.ForeColor = Color.Red;
                    returnValue = false;
                }
                else
                {
                    txt_devMaskClass.ForeColor = Color.Black;
                }
            }

            // hex value OK for subclass?
            if (txt_devMaskSubClass.Text.Trim().Length != 0)
            {
                string str = RemoveLeadingHexSpecifier(txt_devMaskSubClass.Text);
                Byte result;

                if (!Byte.TryParse(str, System.Globalization.NumberStyles.HexNumber, null, out result))
                {
                    // not parsed successfully
                    txt_devMaskSubClass.ForeColor = Color.Red;
                    returnValue = false;
                }
                else
                {
                    txt_devMaskSubClass.ForeColor = Color.Black;
                }
            }

            // hex value OK for protocol?
            if (txt_devMaskProtocol.Text.Trim().Length != 0)
            {
                string str = RemoveLeadingHexSpecifier(txt_devMaskProtocol.Text);
                Byte result;

                if (!Byte.TryParse(str, System.Globalization.NumberStyles.HexNumber, null, out result))
                {
                    // not parsed successfully
                    txt_devMaskProtocol.ForeColor = Color.Red;
                    returnValue = false;
                }
                else
                {
                    txt_devMaskProtocol.ForeColor = Color.Black;
                }
            }

            // Fields left empty are not checked; bt_OK_Click stores zero for them.
            return returnValue;

        } // end of validateInput

        //-------------------------------------------------------------------------------------------------

        private void cb_DeviceMaskPresets_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // All six boxes are cleared first, so values from a previously chosen preset never
            // carry over. The Custom case relies on this to leave the form blank.
            txt_devMaskName.Clear();
            txt_devMaskVID.Clear();
            txt_devMaskPID.Clear();
            txt_devMaskClass.Clear();
            txt_devMaskSubClass.Clear();
            txt_devMaskProtocol.Clear();

            EUsbDeviceMaskPreset presetCode;
            EUsbReservedPortsPreset reservedPortsPresetCode;

            if (!m_reservedPorts)
            {
                // The index is cast straight to the enum. If the index is -1, no case matches and
                // the boxes just stay cleared.
                presetCode = (EUsbDeviceMaskPreset)cb_DeviceMaskPresets.SelectedIndex;
                switch (presetCode)
                {
                    case EUsbDeviceMaskPreset.Custom:
                        break;
                    case EUsbDeviceMaskPreset.Hid:
                        // Every preset except Custom gets a generated name built from its display
                        // name, made unique against the names already in the collection.
                        txt_devMaskName.Text = this.CreateUniqueMaskName(presetCode);
                        txt_devMaskClass.Text = "0x03";
                        break;
                    case EUsbDeviceMaskPreset.MassStorage:
                        txt_devMaskName.Text = this.CreateUniqueMaskName(presetCode);
                        txt_devMaskClass.Text = "0x08";
                        break;
                    case EUsbDeviceMaskPreset.BK9500:
                        txt_devMaskName.Text = this.CreateUniqueMaskName(presetCode);
                        // The text is written in the same 0x-prefixed form the user would type, so
                        // it goes through the same validation and parsing as hand-entered values.
                        txt_devMaskVID.Text = "0x978";
                        txt_devMaskPID.Text = "0x9500";
                        break;
                    case EUsbDeviceMaskPreset.CP2800:
                        txt_devMaskName.Text = this.CreateUniqueMaskName(presetCode);
                        txt_devMaskVID.Text = "0x978";
                        txt_devMaskPID.Text = "0x2800";
                        break;
                    case EUsbDeviceMaskPreset.CP2801:
                        txt_devMaskName.Text = this.CreateUniqueMaskName(presetCode);
                        txt_devMaskVID.Text = "0x978";
                        txt_devMaskPID.Text = "0x2801";
                        break;
                    case EUsbDeviceMaskPreset.CP6800:
                        txt_devMaskName.Text = this.CreateUniqueMaskName(presetCode);
                        txt_devMaskVID.Text = "0x978";
                        txt_devMaskPID.Text = "0x6800";
                        break;
                    case EUsbDeviceMaskPreset.CP7800:
                        txt_devMaskName.Text = this.CreateUniqueMaskName(presetCode);
                        txt_devMaskVID.Text = "0x978";
                        txt_devMaskPID.Text = "0x7800";
                        break;
                    case EUsbDeviceMaskPreset.RalinkWLAN:
                        txt_devMaskName.Text = this.CreateUniqueMaskName(presetCode);
                        txt_devMaskVID.Text = "0x148F";
                        txt_devMaskPID.Text = "0x2573";
                        break;

                } // end of outer switch
            } // end of !m_reservedPorts
            else
            {
                // Reserved-port presets use their own enum, and they also map by combo index; they
                // only fill the vendor and product IDs, because the interface boxes are hidden.
                reservedPortsPresetCode = (EUsbReservedPortsPreset)cb_DeviceMaskPresets.SelectedIndex;
                switch (reservedPortsPresetCode)
                {
                    case EUsbReservedPortsPreset.Custom:
                        break;
                    case EUsbReservedPortsPreset.eGalaxTouch:

                        txt_devMaskName.Text = this.CreateUniqueMaskName(reservedPortsPresetCode);
                        txt_devMaskVID.Text = "0x0EEF";
                        txt_devMaskPID.Text = "0xC000";

                        break;

                }
            }


        } // end of cb_DeviceMaskPresets_SelectedIndexChanged

        //-------------------------------------------------------------------------------------------------

        private string CreateUniqueMaskName(EUsbDeviceMaskPreset presetCode)
        {
            // The display name is tried first, so the first HID preset is called just "HID".
            string uniqueName = GetPresetNameFromCode(presetCode);
            int uniqueNumber = 1;

            while (IsDeviceMaskNameInUse(uniqueName))
            {
                // The counter starts at 1 and rises until a name is free. For example, if "HID"
                // and "HID 1" are taken, the loop tries "HID 1" and then returns "HID 2". The loop
                // ends because the collection holds a finite number of names.
                uniqueName = GetPresetNameFromCode(presetCode) + " " + uniqueNumber.ToString();
                uniqueNumber++;
            }

            return uniqueName;
        } // end of createUniqueMaskName

        //-------------------------------------------------------------------------------------------------

        private string CreateUniqueMaskName(EUsbReservedPortsPreset presetCode)
        {
            string uniqueName = GetPresetNameFromCode(presetCode);
            int uniqueNumber = 1;

            while (IsDeviceMaskNameInUse(uniqueName))
            {
                // Same numbering scheme as the other overload, but using the reserved-port preset
                // names.
                uniqueName = GetPresetNameFromCode(presetCode) + " " + uniqueNumber.ToString();
                uniqueNumber++;
            }

            return uniqueName;
        } // end of createUniqueMaskName

        //-------------------------------------------------------------------------------------------------

        private bool IsDeviceMaskNameInUse(string name)
        {
            // This is a linear scan of the collection the dialog edits. In editing mode it
            // includes the entry being edited, so that entry's own name also counts as taken.
            foreach (CplUsbDeviceMask tmpMask in m_devMaskListToEdit)
            {
                // String.Equals compares by exact characters, so "hid" does not clash with "HID".
                if (tmpMask.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        } // end of IsDeviceMaskNameInUse

        //-------------------------------------------------------------------------------------------------

        private string GetPresetNameFromCode(EUsbDeviceMaskPreset presetCode)
        {
            // These strings are used both as the combo box items and as the base for generated
            // mask names, so changing one changes both.
            switch (presetCode)
            {
                case EUsbDeviceMaskPreset.Custom:
                    return "Custom ...";
                case EUsbDeviceMaskPreset.Hid:
                    return "HID";
                case EUsbDeviceMaskPreset.MassStorage:
                    return "Mass Storage";
                case EUsbDeviceMaskPreset.BK9500:
                    return "BK9500";
                case EUsbDeviceMaskPreset.CP2800:
                    return "CP2800";
                case EUsbDeviceMaskPreset.CP2801:
                    return "CP2801";
                case EUsbDeviceMaskPreset.CP6800:
                    return "CP6800";
                case EUsbDeviceMaskPreset.CP7800:
                    return "CP7800";
                case EUsbDeviceMaskPreset.RalinkWLAN:
                    return "Ralink 802.11bg WLAN";

                // Any enum value without its own case gets "Unknown" instead of an exception.
                default:
                    return "Unknown";
            } // end of switch
        } // end of GetPresetNameFromCode

        //-------------------------------------------------------------------------------------------------

        private string GetPresetNameFromCode(EUsbReservedPortsPreset presetCode)
        {
            // The reserved-port table has only Custom and one device preset. It uses the same
            // "Custom ..." text and the same "Unknown" fallback as the mask table.
            switch (presetCode)
            {
                case EUsbReservedPortsPreset.Custom:
                    return "Custom ...";
                case EUsbReservedPortsPreset.eGalaxTouch:
                    return "eGalaxTouch EXC3000";
                default:
                    return "Unknown";
            }
        } // end of GetPresetNameFromCode

        //-------------------------------------------------------------------------------------------------

        private void HideComponentsForReservedPortsDialog()
        {
            // Only visibility changes: the group box keeps its designed size, and the hidden boxes
            // are still read by validateInput.
            txt_devMaskClass.Visible = false;
            txt_devMaskProtocol.Visible = false;
            txt_devMaskSubClass.Visible = false;
            l_devMaskClass.Visible = false;
            l_devMaskProtocol.Visible = false;
            l_devMaskSubClass.Visible = false;
        }


        //-------------------------------------------------------------------------------------------------


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not during
            // finalization. The base call then releases the form's own controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsbDeviceMaskEditor));
            this.gb_USBDevice = new System.Windows.Forms.GroupBox();
            this.l_devMaskVID = new System.Windows.Forms.Label();
            this.l_devMaskClass = new System.Windows.Forms.Label();
            this.l_devMaskPID = new System.Windows.Forms.Label();
            this.l_devMaskSubClass = new System.Windows.Forms.Label();
            this.txt_devMaskProtocol = new System.Windows.Forms.TextBox();
            this.l_devMaskProtocol = new System.Windows.Forms.Label();
            this.txt_devMaskSubClass = new System.Windows.Forms.TextBox();
            this.txt_devMaskVID = new System.Windows.Forms.TextBox();
            this.txt_devMaskClass = new System.Windows.Forms.TextBox();
            this.txt_devMaskPID = new System.Windows.Forms.TextBox();
            this.l_Presets = new System.Windows.Forms.Label();
            this.cb_DeviceMaskPresets = new System.Windows.Forms.ComboBox();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_OK = new System.Windows.Forms.Button();
            this.txt_devMaskName = new System.Windows.Forms.TextBox();
            this.l_devMaskName = new System.Windows.Forms.Label();
            this.gb_USBDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_USBDevice
            // 
            this.gb_USBDevice.Controls.Add(this.l_devMaskVID);
            this.gb_USBDevice.Controls.Add(this.l_devMaskClass);
            this.gb_USBDevice.Controls.Add(this.l_devMaskPID);
            this.gb_USBDevice.Controls.Add(this.l_devMaskSubClass);
            this.gb_USBDevice.Controls.Add(this.txt_devMaskProtocol);
            this.gb_USBDevice.Controls.Add(this.l_devMaskProtocol);
            this.gb_USBDevice.Controls.Add(this.txt_devMaskSubClass);
            this.gb_USBDevice.Controls.Add(this.txt_devMaskVID);
            this.gb_USBDevice.Controls.Add(this.txt_devMaskClass);
            this.gb_USBDevice.Controls.Add(this.txt_devMaskPID);
            this.gb_USBDevice.Location = new System.Drawing.Point(13, 38);
            this.gb_USBDevice.Name = "gb_USBDevice";
            this.gb_USBDevice.Size = new System.Drawing.Size(170, 135);
            this.gb_USBDevice.TabIndex = 10;
            this.gb_USBDevice.TabStop = false;
            // 
            // l_devMaskVID
            // 
            this.l_devMaskVID.AutoSize = true;
            this.l_devMaskVID.Location = new System.Drawing.Point(6, 16);
            this.l_devMaskVID.Name = "l_devMaskVID";
            this.l_devMaskVID.Size = new System.Drawing.Size(55, 13);
            this.l_devMaskVID.TabIndex = 16;
            this.l_devMaskVID.Text = "Vendor ID";
            // 
            // l_devMaskClass
            // 
            this.l_devMaskClass.AutoSize = true;
            this.l_devMaskClass.Location = new System.Drawing.Point(6, 63);
            this.l_devMaskClass.Name = "l_devMaskClass";
            this.l_devMaskClass.Size = new System.Drawing.Size(32, 13);
            this.l_devMaskClass.TabIndex = 17;
            this.l_devMaskClass.Text = "Class";
            // 
            // l_devMaskPID
            // 
            this.l_devMaskPID.AutoSize = true;
            this.l_devMaskPID.Location = new System.Drawing.Point(6, 39);
            this.l_devMaskPID.Name = "l_devMaskPID";
            this.l_devMaskPID.Size = new System.Drawing.Size(58, 13);
            this.l_devMaskPID.TabIndex = 18;
            this.l_devMaskPID.Text = "Product ID";
            // 
            // l_devMaskSubClass
            // 
            this.l_devMaskSubClass.AutoSize = true;
            this.l_devMaskSubClass.Location = new System.Drawing.Point(6, 87);
            this.l_devMaskSubClass.Name = "l_devMaskSubClass";
            this.l_devMaskSubClass.Size = new System.Drawing.Size(51, 13);
            this.l_devMaskSubClass.TabIndex = 19;
            this.l_devMaskSubClass.Text = "SubClass";
            // 
            // txt_devMaskProtocol
            // 
            this.txt_devMaskProtocol.Location = new System.Drawing.Point(64, 108);
            this.txt_devMaskProtocol.Name = "txt_devMaskProtocol";
            this.txt_devMaskProtocol.Size = new System.Drawing.Size(94, 20);
            this.txt_devMaskProtocol.TabIndex = 9;
            this.txt_devMaskProtocol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_devMaskProtocol
            // 
            this.l_devMaskProtocol.AutoSize = true;
            this.l_devMaskProtocol.Location = new System.Drawing.Point(6, 111);
            this.l_devMaskProtocol.Name = "l_devMaskProtocol";
            this.l_devMaskProtocol.Size = new System.Drawing.Size(46, 13);
            this.l_devMaskProtocol.TabIndex = 20;
            this.l_devMaskProtocol.Text = "Protocol";
            // 
            // txt_devMaskSubClass
            // 
            this.txt_devMaskSubClass.Location = new System.Drawing.Point(64, 84);
            this.txt_devMaskSubClass.Name = "txt_devMaskSubClass";
            this.txt_devMaskSubClass.Size = new System.Drawing.Size(94, 20);
            this.txt_devMaskSubClass.TabIndex = 8;
            this.txt_devMaskSubClass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_devMaskVID
            // 
            this.txt_devMaskVID.Location = new System.Drawing.Point(64, 13);
            this.txt_devMaskVID.Name = "txt_devMaskVID";
            this.txt_devMaskVID.Size = new System.Drawing.Size(94, 20);
            this.txt_devMaskVID.TabIndex = 5;
            this.txt_devMaskVID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_devMaskClass
            // 
            this.txt_devMaskClass.Location = new System.Drawing.Point(64, 60);
            this.txt_devMaskClass.Name = "txt_devMaskClass";
            this.txt_devMaskClass.Size = new System.Drawing.Size(94, 20);
            this.txt_devMaskClass.TabIndex = 7;
            this.txt_devMaskClass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_devMaskPID
            // 
            this.txt_devMaskPID.Location = new System.Drawing.Point(64, 36);
            this.txt_devMaskPID.Name = "txt_devMaskPID";
            this.txt_devMaskPID.Size = new System.Drawing.Size(94, 20);
            this.txt_devMaskPID.TabIndex = 6;
            this.txt_devMaskPID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_Presets
            // 
            this.l_Presets.AutoSize = true;
            this.l_Presets.Location = new System.Drawing.Point(74, 176);
            this.l_Presets.Name = "l_Presets";
            this.l_Presets.Size = new System.Drawing.Size(45, 13);
            this.l_Presets.TabIndex = 30;
            this.l_Presets.Text = "Presets:";
            // 
            // cb_DeviceMaskPresets
            // 
            this.cb_DeviceMaskPresets.FormattingEnabled = true;
            this.cb_DeviceMaskPresets.Location = new System.Drawing.Point(28, 192);
            this.cb_DeviceMaskPresets.Name = "cb_DeviceMaskPresets";
            this.cb_DeviceMaskPresets.Size = new System.Drawing.Size(138, 21);
            this.cb_DeviceMaskPresets.TabIndex = 1;
            this.cb_DeviceMaskPresets.SelectedIndexChanged += new System.EventHandler(this.cb_DeviceMaskPresets_SelectedIndexChanged);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.Location = new System.Drawing.Point(100, 219);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 3;
            this.bt_Cancel.Text = "Cancel";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new System.Drawing.Point(19, 219);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.TabIndex = 2;
            this.bt_OK.Text = "OK";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // txt_devMaskName
            // 
            this.txt_devMaskName.Location = new System.Drawing.Point(53, 19);
            this.txt_devMaskName.MaxLength = 63;
            this.txt_devMaskName.Name = "txt_devMaskName";
            this.txt_devMaskName.Size = new System.Drawing.Size(132, 20);
            this.txt_devMaskName.TabIndex = 4;
            this.txt_devMaskName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_devMaskName
            // 
            this.l_devMaskName.AutoSize = true;
            this.l_devMaskName.Location = new System.Drawing.Point(19, 22);
            this.l_devMaskName.Name = "l_devMaskName";
            this.l_devMaskName.Size = new System.Drawing.Size(35, 13);
            this.l_devMaskName.TabIndex = 15;
            this.l_devMaskName.Text = "Name";
            // 
            // UsbDeviceMaskEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(194, 253);
            this.Controls.Add(this.l_Presets);
            this.Controls.Add(this.cb_DeviceMaskPresets);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.txt_devMaskName);
            this.Controls.Add(this.l_devMaskName);
            this.Controls.Add(this.gb_USBDevice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UsbDeviceMaskEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "USB Device Mask Settings";
            this.Load += new System.EventHandler(this.UsbDeviceMaskEditor_Load);
            this.gb_USBDevice.ResumeLayout(false);
            this.gb_USBDevice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
