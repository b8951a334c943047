/*
 * Declares a contract for checking a value and returning one of type T.
 */
namespace UserSettings
{
	public interface IValueValidator< T >
	{
		T Validate( T value );
	}
}
