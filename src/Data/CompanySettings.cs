/*
 * Holds one process-wide CompanySettings, created by Initialise from a company data context, and
 * exposes fixed report settings.
 */
using System;
using VALNEVIK.Huxley.RF.API.Core.Models;

namespace VALNEVIK.Huxley.RF.Core.Services.Data
{
    public class CompanySettings : IDisposable
    {
        private readonly IRFCompanyDataContext _companyDataContext;
        /// <summary>
        /// Null until Initialise runs; each later call replaces it without disposing the earlier
        /// instance.
        /// </summary>
        public static CompanySettings Instance;
        private CompanySettings(IRFCompanyDataContext companyDataContext)
        {
            _companyDataContext = companyDataContext;
        }
        /// <summary>
        /// A constant; the stored data context is not consulted.
        /// </summary>
        public bool HideCurrencyOnReports { get { return false; } }

        public static void Initialise(IRFCompanyDataContext companyDataContext)
        {
            Instance = new CompanySettings(companyDataContext);
        }

        private bool _isDisposed;

        /// <summary>
        /// Only sets the flag, so repeat calls return at once; the data context is not disposed
        /// here.
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }
            _isDisposed = true;
        }        
    }
}
