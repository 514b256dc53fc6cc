$(function () {
    var api = '/api/ics/project-management/projects/';
    $('.unit-project-tree').each(function () {
        var $tree = $(this);
        var query = { sysNo: $tree.data('sysNo'), maxResultCount: 1000 };
        $.when($.get(api + 'project-info', query), $.get(api + 'unit-project', query)).done(function (projects, units) {
            var nodes = projects[0].items.map(function (project) {
                return { id: project.id, name: project.name, open: true, event: 'projectSelected', record: project };
            }).concat(units[0].items.map(function (unit) {
                return { id: unit.id, pId: unit.projectId, name: unit.name, event: 'unitProjectSelected', record: unit };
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
