/*
 * UnitOfWork builds a repository over the same context and mapper. The repository's query filters
 * one entity set by a predicate without change tracking and projects rows to TResult with
 * AutoMapper, so only mapped columns are read and nothing runs until the query is enumerated.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace DAL.Workflow
{
    public class UnitOfWork<TEntity>(WorkflowContext context, IMapper mapper) where TEntity : class
    {
        public Repository<TEntity> RepoQueries { get; } = new(context, mapper);
    }

    public class Repository<TEntity>(WorkflowContext context, IMapper mapper) where TEntity : class
    {
        public IQueryable<TResult> FindUsingSpecificationProjectionBaseLessOptionsStrongTyped<TResult>(Expression<Func<TEntity, bool>> specification)
        {
            return context.Set<TEntity>().AsNoTracking().Where(specification).ProjectTo<TResult>(mapper.ConfigurationProvider);
        }
    }
}
