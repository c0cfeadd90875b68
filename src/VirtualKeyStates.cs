namespace china_touch_type
{
    public enum VirtualKeyStates : int
    {
        VK_NUMLOCK = 0x90
    }
}
