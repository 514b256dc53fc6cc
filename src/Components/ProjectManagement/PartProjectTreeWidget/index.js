$(function () {
    var api = '/api/ics/project-management/projects/';
    $('.part-project-tree').each(function () {
        var $tree = $(this);
        var query = { sysNo: $tree.data('sysNo'), maxResultCount: 1000 };
        $.when($.get(api + 'project-info', query), $.get(api + 'unit-project', query), $.get(api + 'part-project', query))
            .done(function (projects, units, parts) {
                var nodes = projects[0].items.map(function (project) {
                    return { id: project.id, name: project.name, open: true, event: 'projectSelected', record: project };
                }).concat(units[0].items.map(function (unit) {
                    return { id: unit.id, pId: unit.projectId, name: unit.name, open: true, event: 'unitProjectSelected', record: unit };
                }), parts[0].items.map(function (part) {
                    return { id: part.id, pId: part.unitProjectId, name: part.name, event: 'partProjectSelected', record: part };
                }));
                $.fn.zTree.init($tree, {
                    data: { simpleData: { enable: true } },
                    callback: {
                        onClick: function (e, treeId, node) {
                            $tree.trigger(node.event, [node.record]);
                        }
                    }
                }, nodes);
            });
    });
});
