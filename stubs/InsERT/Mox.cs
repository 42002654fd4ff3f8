// Stand-in for InsERT's Mox framework under the Subiekt nexo SDK (InsERT.Mox.*; no registry serves
// it). nexo is a host program: only the contracts the program calls are here. They are implemented
// by the host's session (InsERT.Moria.Sfera.Uchwyt), which can't be opened here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using InsERT.Mox.Validation;

namespace InsERT.Mox.Product
{
    public enum ProductId
    {
        Subiekt,
        OfflineNexo,
    }
}

namespace InsERT.Mox.BibliotekaKlas
{
    public static class Formaty
    {
        public const string PDF = "PDF";
    }
}

namespace InsERT.Mox.Validation
{
    public interface IDataError { }

    public interface ITypedDataErrorInfo
    {
        IEnumerable<IGrouping<IDataError, string>> MemberErrors { get; }
    }
}

namespace InsERT.Mox.ObiektyBiznesowe
{
    /// <summary>The rows of one entity of the ERP's database.</summary>
    public interface IDane<T> where T : class
    {
        IQueryable<T> Wszystkie(params string[] dolaczanieSciezki);
        IQueryable<T> Wszystkie(Expression<Func<T, bool>> warunek);
        IQueryable<T> WszystkieFirmy();
        T Pierwszy(Expression<Func<T, bool>> warunek);
    }

    /// <summary>A business-object manager of the ERP: the rows it keeps.</summary>
    public interface IObiektyBiznesowe<TEncja, TDane> where TEncja : class where TDane : IDane<TEncja>
    {
        TDane Dane { get; }
    }

    /// <summary>One business object of the ERP, edited in a session.</summary>
    public interface IObiektBiznesowy : IDisposable
    {
        bool Zapisz();
        bool Usun();
        IEnumerable<ITypedDataErrorInfo> Bledy { get; }
    }

    public interface IObiektBiznesowy<TEncja> : IObiektBiznesowy where TEncja : class
    {
        TEncja Dane { get; }
    }
}
