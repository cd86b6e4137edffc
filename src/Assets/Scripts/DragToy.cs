/// <summary>
/// Adds nothing to Drag; its separate type lets scenes add and remove toy dragging on its own.
/// </summary>
public class DragToy : Drag {}
