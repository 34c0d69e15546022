// Stand-in for DbLinq's EntityRef: the entity at the one end of an association.
namespace DbLinq.Data.Linq
{
    public struct EntityRef<TEntity> where TEntity : class
    {
        private TEntity _entity;
        private bool _hasLoadedOrAssignedValue;

        public TEntity Entity
        {
            get { return _entity; }
            set
            {
                _entity = value;
                _hasLoadedOrAssignedValue = true;
            }
        }

        public bool HasLoadedOrAssignedValue
        {
            get { return _hasLoadedOrAssignedValue; }
        }
    }
}
