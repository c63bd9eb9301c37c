/*
 * Builds a tire-track mesh from a fixed ring of sections. Each AddSkidMark call writes one section
 * into slot count modulo capacity and returns its running number, which the caller passes back on
 * the next call to chain sections into strips. LateUpdate rebuilds the MeshFilter's mesh only in
 * frames after a change, turning each section whose predecessor is still in the ring into a quad
 * between the two. Awake must run first to allocate the ring and make sure a mesh exists.
 */
using UnityEngine;

public class Skidmarks : MonoBehaviour {
	
	private const	int			MAX_MARKS = 128;
	private 	int			maxMarks = MAX_MARKS;
	private	const	float		SKIDMARK_WIDTH = 0.275f;
	private 	float		markWidth = SKIDMARK_WIDTH;
	private	const	float		GROUNDSKID_OFFSET = 0.02f;
	private 	float		groundOffset = GROUNDSKID_OFFSET;
	private	const	float		SKIDMARKER_MINDISTANCE = 0.1f;
	private 	float		minDistance = SKIDMARKER_MINDISTANCE;
	
	private		int			indexShift = 0;
	private		int			numMarks = 0;

	public		ParticleSystem smokeParticleEmitter	= null;	
	
	/// <summary>
	/// Ring of preallocated sections, sized in Awake; mark n lives in slot n modulo maxMarks, so
	/// with 128 slots mark 130 overwrites mark 2.
	/// </summary>
	private		markSection[]	skidmarks 	= null;
	/// <summary>
	/// Set by AddSkidMark and cleared by LateUpdate, so the mesh is rebuilt only in frames where
	/// marks were added.
	/// </summary>
	private					bool 		updated			= false;
	
	private class markSection {
		
		public	Vector3		pos			= Vector3.zero;
		public	Vector3		normal		= Vector3.zero;
		public	Vector4		tangent		= Vector4.zero;
		public	Vector3		posl		= Vector3.zero;
		public	Vector3		posr		= Vector3.zero;
		public	float		intensity	= 0.0f;
		/// <summary>
		/// Running number of the previous section in the same strip, or -1 when this section starts
		/// a strip and has no quad of its own.
		/// </summary>
		public	int			lastIndex	= 0;
	}
	
	protected void Awake () {
		// The fastest quality setting shrinks the ring, which also caps how many quads the mesh
		// can hold.
		if (QualityManager.IsFastest())
		{
			maxMarks = QualityManager.MAX_MARKS_FASTEST;
		}
		skidmarks = new markSection[maxMarks];
		
		int a = 0;
		for (; a < maxMarks; a++) {
			skidmarks[a] = new markSection();
		}
		
		// Requires a MeshFilter on the same object; a new mesh is created when none is assigned.
		if (GetComponent<MeshFilter>().mesh==null) {
			GetComponent<MeshFilter>().mesh = new Mesh();
		}
	}
	
	/// <summary>
	/// Returns the new section's running number, to pass back as lastIndex next time, or -1 when
	/// intensity is negative so the caller starts a new strip; intensity above 1 is clamped to 1
	/// and later becomes vertex alpha.
	/// </summary>
	public int AddSkidMark (Vector3 pos, Vector3 normal, float intensity, int lastIndex) {
		if (intensity > 1.0f) {
			intensity = 1.0f;
		}
		if (intensity < 0) {
			return -1;
		}
		markSection curr = skidmarks[numMarks%maxMarks];
		
		// Lifted along the normal by groundOffset (0.02) so the strip sits just above the surface.
		curr.pos = pos+(normal*groundOffset);
		curr.normal  = normal;
		curr.intensity = intensity;
		curr.lastIndex = lastIndex;
		
		if (lastIndex != -1) {
			markSection last = skidmarks[lastIndex%maxMarks];
			// The side direction is perpendicular to both the travel direction and the normal; the
			// edges sit half the width (0.1375) either side of the center.
			Vector3 tangent = (Vector3.Cross(curr.pos - last.pos, normal)).normalized;
			curr.posl = curr.pos+(tangent*markWidth*0.5f);
			curr.posr = curr.pos-(tangent*markWidth*0.5f);
			curr.tangent = new Vector4(tangent.x, tangent.y, tangent.z, 1.0f);
			
			// A strip's first section had no direction when it was added, so it takes this
			// section's tangent and edge points to give the first quad width.
			if (last.lastIndex == -1) {
				last.tangent = curr.tangent;
				last.posl = curr.pos+(tangent*markWidth*0.5f);
				last.posr = curr.pos-(tangent*markWidth*0.5f);
			}
		}
		
		// numMarks grows without wrapping; only the slot index wraps.
		numMarks++;
		updated = true;
		return numMarks-1;
	}
	
	protected void LateUpdate () {
		if (updated) {
			updated = false;
			
			Mesh m = GetComponent<MeshFilter>().mesh;
			// Cleared before new arrays are assigned so old triangles never reference vertices
			// beyond a new, shorter vertex array.
			m.Clear();
			
			//  check number of valid segments to avoid artifacts
			int validSegments = 0;
			// Counts first so every array gets its exact size. A section counts only when it
			// chains to a predecessor newer than numMarks minus maxMarks; with 128 slots and 200
			// marks, only predecessors 73 and up count, since older slots may have been
			// overwritten. The filling pass below must use the same test.
			for (int a=0; (a<numMarks) && (a<maxMarks); a++) {
				if ((skidmarks[a].lastIndex != -1) && (skidmarks[a].lastIndex > numMarks-maxMarks)) {
					validSegments++;
				}
			}
			
			Vector3[]	vertices	= new Vector3[validSegments*4];
			Vector3[]	normals		= new Vector3[validSegments*4];
			Vector4[]	tangents	= new Vector4[validSegments*4];
			Color[]		colors		= new Color[validSegments*4];
			Vector2[]	uvs			= new Vector2[validSegments*4];
			
			int[]		triangles	= new int[validSegments*6];
			
			validSegments = 0;
			for (int a=0; (a<numMarks) && (a<maxMarks); a++) {
				if ((skidmarks[a].lastIndex != -1) && (skidmarks[a].lastIndex > numMarks-maxMarks)) {
					
					markSection curr = skidmarks[a];
					markSection last = skidmarks[curr.lastIndex % maxMarks];
					
					vertices[validSegments*4+0]	=	last.posl;
					vertices[validSegments*4+1]	=	last.posr;
					vertices[validSegments*4+2]	=	curr.posl;
					vertices[validSegments*4+3]	=	curr.posr;
					
					normals[validSegments*4+0]	=	last.normal;
					normals[validSegments*4+1]	=	last.normal;
					normals[validSegments*4+2]	=	curr.normal;
					normals[validSegments*4+3]	=	curr.normal;
					
					tangents[validSegments*4+0]	=	last.tangent;
					tangents[validSegments*4+1]	=	last.tangent;
					tangents[validSegments*4+2]	=	curr.tangent;
					tangents[validSegments*4+3]	=	curr.tangent;
					
					// Color is black; only alpha varies, carrying each end's intensity.
					colors[validSegments*4+0]	=	new Color(0, 0, 0, last.intensity);
					colors[validSegments*4+1]	=	new Color(0, 0, 0, last.intensity);
					colors[validSegments*4+2]	=	new Color(0, 0, 0, curr.intensity);
					colors[validSegments*4+3]	=	new Color(0, 0, 0, curr.intensity);
					
					// Each quad maps the full texture, from the previous section at v 0 to the
					// current one at v 1.
					uvs[validSegments*4+0]		=	new Vector2(0, 0);
					uvs[validSegments*4+1]		=	new Vector2(1, 0);
					uvs[validSegments*4+2]		=	new Vector2(0, 1);
					uvs[validSegments*4+3]		=	new Vector2(1, 1);
					
					// The quad's triangles are (0,2,1) and (2,3,1), written out of slot order to
					// set their winding.
					triangles[validSegments*6+0]=	validSegments*4+0;
					triangles[validSegments*6+2]=	validSegments*4+1;
					triangles[validSegments*6+1]=	validSegments*4+2;
					
					triangles[validSegments*6+3]=	validSegments*4+2;
					triangles[validSegments*6+5]=	validSegments*4+1;
					triangles[validSegments*6+4]=	validSegments*4+3;
					
					validSegments++;
				}
			}
			// Vertices are assigned before triangles so every index is in range when the triangles
			// are set.
			m.vertices	=	vertices;
			m.normals	=	normals;
			m.tangents	=	tangents;
			m.triangles	=	triangles;
			m.colors	=	colors;
			m.uv		=	uvs;
			
		}
	}

}
