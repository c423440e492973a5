/*
 * Declares an attribute that can be placed on almost any code element. It has no logic of its own,
 * only two public flags, AllMembers and Conditional, and it is hidden from editor completion and
 * excluded from code coverage.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
// ReSharper disable once CheckNamespace

namespace LanvoBex.ShopApp.RestRefitInternalGenerated
{
  [ExcludeFromCodeCoverage]
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum |
                  AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property |
                  AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface |
                  AttributeTargets.Delegate)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  sealed class PreserveAttribute : System.Attribute
  {
    public bool AllMembers;
    public bool Conditional;
  }
}
