// The namespace that the lottery classes import; it holds nothing that they use.
namespace Classes.Lotteries.Helpers
{
}
