using System.Windows.Forms;

namespace DaldaRex
{
    /// <summary>
    /// Directional Navigation for Multi touch events
    /// </summary>
    public enum NavigationDirection
    {
        /// <summary>
        /// None is value 0, the default of an unset field.
        /// </summary>
        None,
        Home,
        Right,
        Left,
        Up,
        Down,
        ExtTR,
        ExtBR,
        ExtBL
    }

  
}
