/*
 * Wraps a Windows Forms Keys value that may combine a key code with modifier flags. It splits that
 * value once into its key code and its modifiers, and exposes flag tests for Control, Shift and
 * Alt. Instances come either from the public constructor, which names the key by its enum text, or
 * from CreateFunctionKey, which reads them from an XML element's attributes. Values never change
 * after construction, and Clone copies them into a new instance.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace BriraLin.AppContainer
{
	public class FKeyInfo : IDisposable
	{
        private bool disposed = false;
        private string fkeyName = string.Empty;
        private Keys key = Keys.None;
        private Keys functionKey = Keys.None;
        private Keys modifiers = Keys.None;
		private short delay = 0;

		public FKeyInfo(Keys fkey)
		{
			key = fkey;
            fkeyName = fkey.ToString();
            // Keys keeps the key code under the KeyCode mask and the modifier flags under the
            // Modifiers mask, so Keys.F5 | Keys.Control splits into F5 and Control.
            functionKey = fkey & Keys.KeyCode;
            modifiers = fkey & Keys.Modifiers;
		}

        /// <summary>
        /// Unlike the public constructor, this keeps a caller-supplied name and delay instead of
        /// deriving the name from the enum.
        /// </summary>
        private FKeyInfo(Keys fkey, string fkeyName, short delay)
        {
            this.key = fkey;
            this.functionKey = fkey & Keys.KeyCode;
            this.modifiers = fkey & Keys.Modifiers;
            this.fkeyName = fkeyName;
            this.delay = delay;
        }

        ~FKeyInfo()
        {
            this.Dispose();
        }

        /// <summary>
        /// Only sets the flag and stops the finalizer from running. Repeated calls are harmless.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
            }
            GC.SuppressFinalize(this);
        }

        public FKeyInfo Clone()
        {
            return new FKeyInfo(this.key, this.fkeyName, this.delay);
        }

		public Keys Key
		{
			get
			{
				return this.key;
			}
		}

		public Keys FKey
		{
			get
			{
                return this.functionKey;
			}
		}

		public string FKeyName
		{
			get
			{
                return this.fkeyName;
			}
		}

		public Keys Modifiers
		{
			get
			{
				return this.modifiers;
			}
		}

		public bool Ctls
		{
			get
			{
				return (this.modifiers & Keys.Control) == Keys.Control;
			}
		}

		public bool Shift
		{
			get
			{
				return (this.modifiers & Keys.Shift) == Keys.Shift;
			}
		}

		public bool Alt
		{
			get
			{
				return (this.modifiers & Keys.Alt) == Keys.Alt;
			}
		}

        public short Delay
        {
            get
            {
                return this.delay;
            }
        }

		/// <summary>
		/// Returns null when the node has no attributes, has no fkey attribute, or has a value that
		/// fails to parse or parses to None. Elements named popupMenu, menu or qcb with at least
		/// one attribute always map to Escape with zero delay, whatever their attributes say.
		/// </summary>
		public static FKeyInfo CreateFunctionKey(XmlNode node)
		{
			FKeyInfo sfki = null;

			// Make sure this node has attributes
			if (node.Attributes.Count > 0)
			{
                if (node.Name == "popupMenu" || node.Name == "menu" || node.Name == "qcb")
                {
                    sfki = new FKeyInfo(Keys.Escape, "Escape", 0);
                }
                else
                {
                    // Find the FKey attribute
                    XmlAttribute theAttrFKey = node.Attributes["fkey"];
                    if (theAttrFKey != null)
                    {
                        Keys fkey = Keys.None;

                        // Try to parse the key code
                        try
                        {
                            // A conversion failure is swallowed, leaving None, so the node yields
                            // no key.
                            fkey = (Keys)TypeDescriptor.GetConverter(typeof(Keys)).ConvertFromString(theAttrFKey.Value);
                        }
                        catch (System.Exception)
                        {
                        }

                        // Make sure we have a "real" FKey
                        if (fkey != Keys.None)
                        {
                            short msDelay = 0;
                            // The name keeps the attribute's raw text rather than a normalized
                            // form.
                            string name = theAttrFKey.Value;

                            // Find the fkeyDelay attribute
                            theAttrFKey = node.Attributes["fkeyDelay"];
                            if (theAttrFKey != null)
                            {
                                // On unparsable or out-of-range text, TryParse leaves msDelay at
                                // 0.
                                short.TryParse(theAttrFKey.Value, out msDelay);
                            }

                            sfki = new FKeyInfo(fkey, name, msDelay);
                        }
                    }
                }
			}

			return sfki;
		}

        /// <summary>
        /// Builds text such as "Ctrl+Shift+F5" from the flags and the key code. Alt alone takes an
        /// early return that produces the same "Alt+" form.
        /// </summary>
        private string TranslateToString(bool ctrl, bool shift, bool alt, int key)
        {
            string returnStr = string.Empty;
            Keys theKey = (Keys)key;

            if(!ctrl && !shift && alt)
            {
                returnStr = @"Alt+" + TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(theKey);
                return returnStr;
            }

            if(ctrl)
                returnStr += @"Ctrl+";
            if(shift)
                returnStr += @"Shift+";
            if(alt)
                returnStr += @"Alt+";

            returnStr += TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(theKey);

            return returnStr;
        }

    }
}
