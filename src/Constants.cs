namespace DorlaRen
{
    static class Constants
    {
        /// <summary>
        /// The side of one editor cell in pixels. The editor's fixed layout is 46 by 35 cells.
        /// </summary>
        public const int BoxWidth = 24;

        /// <summary>
        /// The side of one tile of the game in pixels.
        /// </summary>
        public const int TileWidth = 32;
    }
}
