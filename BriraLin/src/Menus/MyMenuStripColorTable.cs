/*
 * Supplies the colours that a ProfessionalColorTable-based menu renderer reads, with each colour
 * held in a private field that stays at default(Color), which is Color.Empty, until its Set method
 * is called. Only MenuBorder, MenuItemBorder and ToolStripDropDownBackground override base
 * members. The other colour properties are new members with their own names, not overrides. The
 * setters therefore need to run before the table is used for drawing.
 */
using System.Windows.Forms;
using System.Drawing;

namespace BriraLin.Menus
{
    public class MyMenuStripColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// The fields are left unset here, so every override returns Color.Empty until it is
        /// configured.
        /// </summary>
        public MyMenuStripColorTable() : base() { }
        #region Properties
        Color menuBorder;
        #endregion Properties

        #region Properties
        Color menuItemBorder;
        #endregion

        #region Properties
        Color menuItemSelectedStart;
        #endregion

        #region Properties
        Color menuItemSelectedEnd;

        #endregion



        #region Variables
        Color background;
        #endregion Variables

        #region Properties
        /// <summary>
        /// Background is read-only, and SetBackground is its only writer. The same field also backs
        /// the ToolStripDropDownBackground override below.
        /// </summary>
        public Color Background
        {
            get { return background; }
        }
        public void SetBackground(Color value)
        {
          background = value;
        }
        #endregion Properties

        #region Variables
        Color foreground;
        #endregion Variables

        #region Properties
        public Color Foreground
        {
            get { return foreground; }
        }
        public void SetForeground(Color value)
        {
         foreground = value;
        }


        #endregion Properties

        #region Variables
        Color selectedMenuBackColor;
        #endregion Variables

        #region Properties
        public Color SelectedMenuBackColor
        {
            get { return selectedMenuBackColor; }
        }
      
        public void SetSelectedMenuBackColor(Color value)
        {
            selectedMenuBackColor = value;
        }
       
        #endregion

        #region Variables
        Color selectedMenuForeColor;
        #endregion

      #region Properties
    public Color SelectedMenuForeColor
    {
      get { return selectedMenuForeColor; }
    }
   
    public void SetSelectedMenuForeColor(Color value)
    {
     selectedMenuForeColor = value;
    }
    
    #endregion

  

      /// <summary>
      /// These start and end colours are only returned from here, because neither one overrides a
      /// base gradient member.
      /// </summary>
      public Color MenuItemSelectedStart
      {
          get
          {
              return menuItemSelectedStart;
          }
      }
      public Color MenuItemSelectedEnd
      {
          get
          {
              return menuItemSelectedEnd;
          }
      }

      public void SetMenuItemSelectedStartColor(Color value)
      {
          menuItemSelectedStart = value;
      }

      public void SetMenuItemSelectedEndColor(Color value)
      {
          menuItemSelectedEnd = value;
      }






    /// <summary>
    /// This override returns menuBorder, which SetMenuBorderColor assigns.
    /// </summary>
    public override Color MenuBorder
        {
            get
            {
                return menuBorder;
            }
        }
        public void SetMenuBorderColor(Color value)
        {
          
            menuBorder = value;
        }

        /// <summary>
        /// This override returns menuItemBorder, which SetMenuItemBorderColor assigns.
        /// </summary>
        public override Color MenuItemBorder
        {
            get
            {
                return menuItemBorder;
            }
        }

        public void SetMenuItemBorderColor(Color value)
        {
          
            menuItemBorder = value;
        }


        #region Properties
        /// <summary>
        /// This reuses the background field, so one call such as SetBackground(Color.Black) sets
        /// both Background and the drop-down background.
        /// </summary>
        public override Color ToolStripDropDownBackground
            {
            get
            {
                return background;
            }
        }
        #endregion Properties

    }
}
