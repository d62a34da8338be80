internal sealed class Bootstrap
{
}
