namespace LanvoBex.ShopApp.Repository;

/// <summary>
/// Marks a class stored as a table of the local database; DataContext creates a table for each
/// one that carries a Table attribute.
/// </summary>
public interface IEntity
{
}

/// <summary>
/// An entity with a primary key.
/// </summary>
public interface IEntity<TKey> : IEntity
{
    TKey Id { get; set; }
}
