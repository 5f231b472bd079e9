namespace CALDAVIA
{
    /// <summary>
    /// Register numbers of the controller as the code names them; on the wire a register travels
    /// as its number less 40001.
    /// </summary>
    public static class ID
    {
        public const int Curr = 44301;  // текущее состояние, CurrBord.NBYTES / 2 регистров
        public const int Time = 44301;  // часы, 2 регистра
        public const int Hand = 44321;  // ручное управление, десятые доли секунды
        public const int Sett = 44401;  // уставки, SettBord.NBYTES / 2 регистров
        public const int Trun = 44407;  // время хода
        public const int Hrec = 1;      // файл почасового архива
        public const int Frec = 2;      // файл частого архива
    }
}
