/// <summary>
/// Lists the two collider kinds a choice can take: polygon or edge.
/// </summary>
public enum ColliderTypeChoices {Polygon_Collider,Edge_Collider}
