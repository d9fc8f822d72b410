namespace zys {}
namespace zys.UI {}
