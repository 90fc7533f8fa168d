using System;
using Jalmevo.Api;

namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Генератор токена из двух Guid в формате без разделителей
    /// </summary>
    public class DoubleGuidNTokenGenerator:ITokenGenerator
    {
        /// <summary>
        /// Сгенерировать токен
        /// </summary>
        /// <returns>Токен</returns>
        public string Generate()
        {
            // Two "N" formatted Guids give 64 hexadecimal characters with no dashes or braces.
            return Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
        }
    }
}
