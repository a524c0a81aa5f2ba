/// <summary>
/// The talk in which the policeman brings the handbag: nine lines. PolicistMovementWithHandbag
/// takes the handbag away once index reaches 9.
/// </summary>
public class ChatingSceneWithHandbag : GlasovniPogovor
{
}
