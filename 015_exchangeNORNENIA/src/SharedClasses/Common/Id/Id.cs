/*
 * Base for the typed id wrappers: it keeps the given string unchanged, null included, and returns
 * it from ToString.
 */
namespace SharedClasses.Common.Id
{
    public abstract class Id
    {
        private readonly string _id;

        protected Id(string id)
        {
            _id = id;
        }

        public override string ToString()
        {
            return _id;
        }
    }
}
