// Stand-in for DbLinq's EntitySet: the entities at the many end of an association; adding and removing one calls
// the owner's actions, which set the entity's reference back to the owner.
using System;
using System.Collections.Generic;

namespace DbLinq.Data.Linq
{
    public class EntitySet<TEntity> where TEntity : class
    {
        private readonly List<TEntity> _entities = new List<TEntity>();
        private readonly Action<TEntity> _onAdd;
        private readonly Action<TEntity> _onRemove;

        public EntitySet(Action<TEntity> onAdd, Action<TEntity> onRemove)
        {
            _onAdd = onAdd;
            _onRemove = onRemove;
        }

        public void Add(TEntity entity)
        {
            if (_entities.Contains(entity))
                return;
            _entities.Add(entity);
            _onAdd(entity);
        }

        public bool Remove(TEntity entity)
        {
            if (!_entities.Remove(entity))
                return false;
            _onRemove(entity);
            return true;
        }
    }
}
