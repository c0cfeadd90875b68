namespace china_touch_type
{
    public class Settings
    {
        public bool isHighlightKeyboard = true;
        public bool isHighlightGlyphs = true;
        public bool isAdditionalButton = true;
        public bool isTransferBottom = false;
    }
}
