using System.Windows.Forms;
using QUAMERA.HMES;

namespace QUAMERA.HMES.Modifier
{
	//**************************************************************************
	//*	TSeaFloor
	//*	Sea Floor Renderer
	//***************************************************************************
	
	class SeaFloor
	{


    }
}
