namespace ControlTemplates
{
    //齿轮的材料
    internal class Material
    {
    }
}
