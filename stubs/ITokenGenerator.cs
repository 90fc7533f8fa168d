// Stand-in for the maker's Jalmevo.Api assembly, which can't be had: the token generator
// interface that DoubleGuidNTokenGenerator implements.
namespace Jalmevo.Api
{
    /// <summary>
    /// Генератор токенов
    /// </summary>
    public interface ITokenGenerator
    {
        /// <summary>
        /// Сгенерировать токен
        /// </summary>
        string Generate();
    }
}
