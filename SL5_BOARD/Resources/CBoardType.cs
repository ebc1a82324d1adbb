/*
 * A plain pair of a board type code and the label shown for it in a combo box, as filled by
 * BoardMain's constructor.
 */
namespace SL5_BOARD.Resources
{
    public class CBoardType
    {
        private string boardType;
        public string BoardType
        {
            get { return boardType; }
            set { boardType = value; }
        }
        private string boardTypeComboText;
        public string BoardTypeComboText
        {
            get { return boardTypeComboText; }
            set { boardTypeComboText = value; }
        }
    }
}
