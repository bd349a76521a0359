using MovieEditor.History;
using MovieEditor.DataLayer;

namespace MovieEditor.TimeLine
{

}
