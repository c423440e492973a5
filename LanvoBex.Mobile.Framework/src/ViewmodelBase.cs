using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvoBex.Mobile.Framework;

public abstract class ViewmodelBase : ObservableObject, IDisposable
{
    private bool _isBusy;
    private bool disposedValue;
    
    public event EventHandler? ViewModelDisposing;
    public event EventHandler? ViewModelDisposed;
    
    public bool IsBusy
    {
        get => _isBusy;
        set
        {
            // OnIsBusyChanged runs only on a real change, after PropertyChanged.
            if (SetProperty(ref _isBusy, value))
            {
                OnIsBusyChanged();
            }
        }
    }
    
    protected virtual void OnIsBusyChanged() {}
    public bool IsDisposed => disposedValue;

    /// <summary>
    /// Only the first call acts; ViewModelDisposing fires only via Dispose(), ViewModelDisposed
    /// also from the finalizer.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                ViewModelDisposing?.Invoke(this, EventArgs.Empty);
            }

            // Set first so ViewModelDisposed handlers see IsDisposed as true.
            disposedValue = true;
            ViewModelDisposed?.Invoke(this, EventArgs.Empty);
        }
    }

    ~ViewmodelBase()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: false);
    }

    public void Dispose()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
