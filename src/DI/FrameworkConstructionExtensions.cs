/*
 * Registers the application's view models and client services on a FrameworkConstruction's service
 * collection. Each method returns the same construction it was given, so calls can be chained.
 */
using EvraDor.DI;
using EvraDor.ViewModels;
using Dna;
using Microsoft.Extensions.DependencyInjection;

namespace EvraDor.DI
{
    public static class FrameworkConstructionExtensions
    {
        public static FrameworkConstruction AddFasettoWordViewModels(this FrameworkConstruction construction)
        {
            // Each view model is a singleton, so every resolve of a given type returns one shared
            // instance and state set on it is seen wherever it is resolved.
            construction.Services
             .AddSingleton<VM_Application>()
             .AddSingleton<VM_ProductList>()
             .AddSingleton<VM_APP_Sortiment>()
             .AddSingleton<VM_APP_Orders>()
             .AddSingleton<VM_APP_Invoices>()
             .AddSingleton<VM_APP_Order>()        
             .AddSingleton<VM_NavigationList>()
             .AddSingleton<VM_CategoryL0>() 
             .AddSingleton<SettingsViewModel>()
            ;
            return construction;
        }

        public static FrameworkConstruction AddFasettoWordClientServices(this FrameworkConstruction construction)
        {
            // Managers are transient, so each resolve creates a fresh instance.
            construction.Services
             .AddTransient<IFileManager, BaseFileManager>()
             .AddTransient<IUIManager, UIManager>()
             .AddTransient<ITaskManager, TaskManager>()
            ;
            return construction;
        }
    }
}
