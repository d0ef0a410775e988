/*
 * Generic contract whose go method turns an IN into an OUT.
 */
namespace BasicTypes {
public interface Algorithm<IN, OUT>
{
	OUT go(IN data);
}
}
