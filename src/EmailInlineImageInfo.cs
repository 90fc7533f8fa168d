namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Класс описывает информацию о встраиваемом в сообщение электронной почты изображении
    /// </summary>
    public class EmailInlineImageInfo
    {
        /// <summary>
        /// Путь к файлу изображения
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// Content-id встраиваемой картинки.
        /// </summary>
        public string ImageToken { get; set; }

        /// <summary>
        /// MediaType встраиваемой картинки.
        /// </summary>
        public string ImageMetaType { get; set; }
    }
}
