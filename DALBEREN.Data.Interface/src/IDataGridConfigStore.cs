/*
 * Contract for a store of DataGridConfig records keyed by Guid: add, update, remove, fetch, test
 * existence and run a dependency check on an id.
 */
using System;

namespace DALBEREN.Data.Interface
{
    public interface IDataGridConfigStore
    {
        void Add(DataGridConfig dataGridConfig);
        void Remove(Guid dataGridConfigId);
        void Update(DataGridConfig dataGridConfig);
        DataGridConfig Get(Guid dataGridConfigId);
        bool Exists(Guid dataGridConfigId);
        bool DependencyCheck(Guid dataGridConfigId);
    }
}
