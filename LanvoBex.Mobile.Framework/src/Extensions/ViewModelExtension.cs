/*
 * Returns a token that is cancelled when the view model raises ViewModelDisposed, so async work
 * can stop along with the view model.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Threading;

namespace LanvoBex.Mobile.Framework.Extensions
{
    public static class ViewModelExtension
    {
        public static CancellationToken ToDisposeToken(this ViewmodelBase viewModel)
        {
            var cancellationTokenSource = new CancellationTokenSource();

            void OnViewModelDisposed(object sender, EventArgs eventArgs)
            {
                if (!cancellationTokenSource.IsCancellationRequested)
                {
                    cancellationTokenSource.Cancel();
                }
                // The handler removes itself, so the view model stops referencing the token source
                // after the first event.
                viewModel.ViewModelDisposed -= OnViewModelDisposed;
            }

            viewModel.ViewModelDisposed += OnViewModelDisposed;
            return cancellationTokenSource.Token;
        }
    }
}
