using System;
using System.Collections.Generic;

namespace AlneTia.NotificationEngine.Repositories
{
    public interface IRepository<TEntity,TModel, TConditions >
    {
        /// <summary>
        /// Retorna uma lista de elementos filtrados pelo argumento
        /// Se nenhum argumento estiver com valor (todos null ou Guid.Empty), 
        /// será gerado um erro indicando que o argumento é obrigatório.
        /// </summary>
        List<TModel> GetList(TConditions conditions);
        TModel Get(Guid obid, bool failIfNotExists);
        TEntity GetEntity(Guid obid, bool failIfNotExists);
        void MapToModel(TEntity entity, out TModel model);
    }
}
